// Stand-in for the Unity engine: the width a Text needs for its text. There are no fonts: a wide (CJK) character takes the
// font size, any other half of it; the widest line counts.
namespace UnityEngine.UI
{
    public partial class Text
    {
        public virtual float preferredWidth
        {
            get
            {
                float widest = 0f;
                foreach (string line in (text ?? "").Split('\n'))
                {
                    float width = 0f;
                    foreach (char c in line)
                        width += c >= '\u2e80' ? fontSize : fontSize * 0.5f;
                    widest = Mathf.Max(widest, width);
                }
                return widest;
            }
        }
    }
}
