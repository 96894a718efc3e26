/*
 * When it starts, redirects the scene camera into a new 1136x640 render texture, so that camera
 * renders offscreen instead of to the screen; it does nothing if the camera object or its Camera
 * is missing.
 */
using UnityEngine;
using Scene;

namespace Utils
{
    public class GuassBlurMono : MonoBehaviour
    {

        private RenderTexture _renderTex;
        void Start()
        {
            GameObject sceneCamObj = GameSceneManager.sceneCameraObj;
            if (sceneCamObj == null)
            {
                return;
            }
            Camera cam = sceneCamObj.GetComponent<Camera>();
            if (cam == null) { return; }
            _renderTex = new RenderTexture(1136, 640, 8);
            cam.targetTexture = _renderTex;

        }
    }
}
