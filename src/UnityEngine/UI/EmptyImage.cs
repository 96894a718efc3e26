/*
 * Provides a maskable UI graphic whose mesh is always cleared, so nothing is drawn while it
 * remains a Graphic component.
 */
using UnityEngine.UI;

namespace UnityEngine.UI
{
    public class EmptyImage : MaskableGraphic
    {
        protected EmptyImage()
        {
            useLegacyMeshGeneration = false;
        }

        protected override void OnPopulateMesh(VertexHelper toFill)
        {
            // Don't draw anything!
            toFill.Clear();
        }
    }
} // namespace UnityEngine.UI
