/*
 * A uGUI graphic that builds no vertices of its own and instead passes an externally set shared
 * mesh to its CanvasRenderer, textured by the assigned texture or, if none, the material's
 * texture.
 */
using UnityEngine;
using UnityEngine.UI;

namespace DragonBones {
    /// <summary>
    /// 为了让uGUI使用DragonBones而制作的Image
    /// </summary>
    [ExecuteInEditMode]
    [RequireComponent(typeof(CanvasRenderer), typeof(RectTransform))]
    [DisallowMultipleComponent]
    public class UnityUGUIDisplay : MaskableGraphic {

        [HideInInspector]
        public Mesh sharedMesh; //只是一个mesh

        Texture _texture = null;
        public override Texture mainTexture {
            get {
                return _texture != null ? _texture : material.mainTexture;
            }
        }

        public Texture texture {
            //主要目的只是做一个传递
            get {
                return _texture;
            }
            set {
                // Returning early on an unchanged texture avoids marking the material dirty and
                // triggering a needless material rebuild.
                if (_texture == value) {
                    return;
                }

                _texture = value;
                SetMaterialDirty();
            }
        }

        protected override void OnPopulateMesh(VertexHelper vh) {
            // The generated geometry is left empty; what is drawn comes from sharedMesh, set in
            // Rebuild and Update.
            vh.Clear();
        }

        public override void Rebuild(UnityEngine.UI.CanvasUpdate update) {
            base.Rebuild(update);

            if (canvasRenderer.cull) { //是否被剔除
                return;
            }

            if (update == UnityEngine.UI.CanvasUpdate.PreRender) {
                //在渲染器上set一个mesh
                canvasRenderer.SetMesh(sharedMesh);
            }
        }

        void Update() {
            // Setting the mesh every frame lets changes to sharedMesh appear even when no canvas
            // rebuild runs.
            canvasRenderer.SetMesh(sharedMesh);
        }
    }
}
