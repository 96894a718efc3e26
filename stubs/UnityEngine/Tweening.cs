// Stand-in for the Unity engine: uGUI effects and layout elements that the tween plug-ins animate.
namespace UnityEngine.UI
{
    using UnityEngine.EventSystems;

    public partial class BaseMeshEffect : UIBehaviour { }
    public partial class Shadow : BaseMeshEffect
    {
        /// <summary>
        /// Unlike Unity, setting this doesn't set the graphic's vertices dirty.
        /// </summary>
        public Color effectColor { get; set; } = new Color(0f, 0f, 0f, 0.5f);
        public Vector2 effectDistance { get; set; } = new Vector2(1f, -1f);
    }
    public partial class Outline : Shadow { }

    public partial class LayoutElement : UIBehaviour
    {
        public float minWidth { get; set; } = -1f;
        public float minHeight { get; set; } = -1f;
        public float preferredWidth { get; set; } = -1f;
        public float preferredHeight { get; set; } = -1f;
        public float flexibleWidth { get; set; } = -1f;
        public float flexibleHeight { get; set; } = -1f;
    }
}
