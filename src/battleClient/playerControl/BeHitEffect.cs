/*
 * Flashes a model white on a hit by swapping each skinned material's main texture for a loaded
 * white texture and swapping it back shortly after. Awake records each material's original texture
 * and subscribes to the model's animation events. whiteColorChange applies the flash at most once
 * per interval and schedules recoverNormalTexture, which OnDestroy also calls so a pending flash
 * does not stay on the model. A flag tracks an interrupting hit animation: onInterruptHitted sets
 * it, and the end event of an animation in the 500 range or a normal hit clears it.
 */
using UnityEngine;
using player;
using asset;
using Utils;
using System.Collections.Generic;
using battleServer.skill;
using battleBaseDefine;

namespace battleClient.playerControl
{
    public class BeHitEffect : MonoBehaviour
    {
        public Model _modelData = null;

        readonly float _fWhiteInterval = 0.5f;          // White Texture effecting interval 
        readonly float _fDurationTime = 0.1f;           // White Texture effecting time 
        float _fPreviousWhiteTime = 0.0f;
        Texture _objWhiteTexture = null;
        bool _bHittedAnimating = false;

        /// <summary>
        /// Holds the original main texture per material, filled once in Awake. recoverNormalTexture
        /// restores only materials found here, so a material added later keeps the white texture
        /// after a flash.
        /// </summary>
        private Dictionary<Material, Texture> _dictNormalTextures = new Dictionary<Material, Texture>();

        // Use this for initialization
        void Awake()
        {
            ModelObjectBehaviour objModel = base.gameObject.GetComponent<ModelObjectBehaviour>();
            if (objModel != null)
            {
                // Without a ModelObjectBehaviour on the same object no end event arrives, and only
                // onNormalHitted clears the hit flag.
                objModel.onAnimationEvent += onAnimationEndEventHandle;
            }

            // Record the texture of model
            SkinnedMeshRenderer[] allSkinneds = GetComponentsInChildren<SkinnedMeshRenderer>();
            foreach (SkinnedMeshRenderer skinRender in allSkinneds)
            {
                Material[] materialArray = skinRender.materials;
                foreach (Material elt in materialArray)
                {
                    _dictNormalTextures[elt] = elt.GetTexture("_MainTex");
                }
            }
            // white
            _objWhiteTexture = Singleton<AssetManager>.getInstance().loadTexture("Textures/shouji", true);
        }
        void OnDestroy()
        {
            recoverNormalTexture();
        }

        public void onAnimationEndEventHandle(int idAnim, string strEventName, object obj = null)
        {
            // Integer division makes ids 500 to 599 match. The handler acts only when _modelData
            // was assigned, and then returns the model to the looping idle animation.
            if (idAnim / 100 == 5 && strEventName == "end" && _modelData != null)
            {
                _bHittedAnimating = false;
                _modelData.playAnimation(Model.IDLE_ANIM, WrapMode.Loop, 1.0f, 0.3f);
            }
        }

        public void onNormalHitted()
        {
            this._bHittedAnimating = false;
            this.whiteColorChange();
        }

        public void onInterruptHitted()
        {
            // While a hit animation is flagged, further interrupting hits do not flash.
            if (_bHittedAnimating)
            {
                return;
            }
            _bHittedAnimating = true;
            this.whiteColorChange();
        }

        /*************************************************
        // White Texture changes at a letter intervals
        *************************************************/
        private void whiteColorChange()
        {
            float fCurrentTime = Time.time;
            float fCurrentInterval = fCurrentTime - this._fPreviousWhiteTime;
            // Example: with the previous flash at 0, hits at 1.0, 1.3 and 1.6 seconds flash at
            // 1.0, skip 1.3 (only 0.3 since the last flash) and flash at 1.6 (0.6 since). A hit in
            // the first 0.5 seconds of game time never flashes.
            if (fCurrentInterval > _fWhiteInterval)
            {
                this._fPreviousWhiteTime = fCurrentTime;
                // White Cover
                SkinnedMeshRenderer[] allSkinneds = GetComponentsInChildren<SkinnedMeshRenderer>();
                foreach (SkinnedMeshRenderer skinRender in allSkinneds)
                {
                    Material[] materialArray = skinRender.materials;
                    foreach (Material elt in materialArray)
                    {
                        elt.SetTexture("_MainTex", _objWhiteTexture);
                    }
                }
                // Recover the normal texture
                Invoke("recoverNormalTexture", _fDurationTime);
            }
        }

        /*************************************************
        // Recover the normal texture
        *************************************************/
        private void recoverNormalTexture()
        {
            SkinnedMeshRenderer[] allSkinneds = GetComponentsInChildren<SkinnedMeshRenderer>();
            foreach (SkinnedMeshRenderer skinRender in allSkinneds)
            {                
                Material[] materialArray = skinRender.materials;
                foreach (Material elt in materialArray)
                {
                    if (_dictNormalTextures.ContainsKey(elt))
                    {
                        elt.SetTexture("_MainTex", _dictNormalTextures[elt]);
                    }
                }
            }
        }
    }
}
