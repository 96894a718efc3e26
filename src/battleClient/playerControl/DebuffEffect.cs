/*
 * Tints a player model's materials for a debuff and puts the normal shader back when it ends.
 * AddDebuff replaces any existing DebuffEffect on the object and configures the new one. Start
 * then applies the look for the debuff type and schedules recoverNormalRenderOnTimeout after the
 * duration. recoverNormalRender sets every skinned material to the normal outline shader with a
 * white main color and can then destroy the component. OnDestroy runs the restore again for
 * debuffs that have a target id. That id must be set for any restore to act, since the player is
 * looked up in the battle player manager.
 */
using UnityEngine;
using asset;
using Utils;
using battleServer.skill;
using battleServer.player;
using battleBaseDefine;

namespace battleClient.playerControl
{
    public class DebuffEffect : MonoBehaviour
    {
        public static DebuffEffect AddDebuff(GameObject go, EDebuffType type, float fDuration)
        {
            DebuffEffect debuff = go.GetComponent<DebuffEffect>();
            if (debuff != null)
            {
                // The old component is destroyed, so its OnDestroy restore runs when Unity removes
                // it, and a fresh component takes its place.
                GameObject.Destroy(debuff);
            }
            debuff = go.AddComponent<DebuffEffect>();
            debuff.setDebuffData(type, fDuration);
            return debuff;
        }

        /// <summary>
        /// Tint chosen by setDebuffData; types without a color case keep this grey.
        /// </summary>
        private Vector3 _v3Color = new Vector3(0.5f, 0.5f, 0.5f);
        private string _strShaderName = string.Empty;
        private float _fDurationTime = 0.0f;
        private EDebuffType _eDebuffType = EDebuffType.eNone;

        private Shader _objDebuffShader = null;
        private Shader _objNormalShader = null;
        /// <summary>
        /// 0 means no target. With 0, OnDestroy skips restoring, and recoverNormalRender finds no
        /// transform unless a player is registered under 0.
        /// </summary>
        private int _idTarget = 0;
        private Color _v3NormalColor = new Color(1, 1, 1);

        public EDebuffType DebuffType
        {
            set { _eDebuffType = value; }
        }
        public float Duration
        {
            get { return _fDurationTime; }
            // Negative durations are clamped to 0, as in setDebuffData.
            set { _fDurationTime = Mathf.Max(0, value); }
        }
        public Shader NormalShader
        {
            set { _objNormalShader = value; }
        }
        public Shader CustomerDebuffShader
        {
            set { _objDebuffShader = value; }
        }
        public int idTarget
        {
            set { _idTarget = value; }
            get { return _idTarget; }
        }

        public void setDebuffData(EDebuffType eType, float fTime)
        {
            this._eDebuffType = eType;
            this._fDurationTime = Mathf.Max(0, fTime);

            switch (_eDebuffType)
            {
                // Color components run from 0 to 1, so values on the 0–255 scale are divided by
                // 255; for example, 132/255 ≈ 0.52.
                case EDebuffType.ePoison: _v3Color.Set(84.0f / 255.0f, 1.0f, 0.0f); break;
                case EDebuffType.eFiring: _v3Color.Set(1.0f, 132.0f / 255.0f, 0.0f); break;
                case EDebuffType.eFrozen: _v3Color.Set(0.0f, 132.0f / 255.0f, 1.0f); break;
                case EDebuffType.eBlooding: _v3Color.Set(1.0f, 0.0f, 0.0f); break;
                case EDebuffType.ePetrification: break;
                case EDebuffType.eCustomer: break;
                default: break;
            }
        }

        /*************************************************
        // 石化处理(暂无方案)
        *************************************************/
        private void petrificationProcess()
        {
        }

        /*************************************************
        // 内置的Debuff处理，已有着色器处理
        *************************************************/
        private void builtInDebuffProcess()
        {
        }

        /*************************************************
        // 玩家自定义的Debuff着色处理
        *************************************************/
        private void customerDebuffProcess()
        {
            // Acts only if a shader was assigned through CustomerDebuffShader before Start. The
            // field is cleared afterwards, so a later restore uses only the normal shader.
            if (null != _objDebuffShader)
            {
                SkinnedMeshRenderer[] allSkinneds = GetComponentsInChildren<SkinnedMeshRenderer>();
                foreach (SkinnedMeshRenderer skinRender in allSkinneds)
                {
                    Material[] materialArray = skinRender.materials;
                    foreach (Material elt in materialArray)
                    {
                        elt.shader = _objDebuffShader;
                    }
                }
                _objDebuffShader = null;
            }
        }

        /*************************************************
        // 冰冻效果处理
        *************************************************/
        private void frozenDebuffProcess()
        {
            // If the frozen shader cannot be found, the materials stay unchanged, and the timeout
            // still restores the normal shader.
            _objDebuffShader = Shader.Find("Custom/OutlineFrozen");
            if (null != _objDebuffShader)
            {
                Texture2D objFrozonTexture = Singleton<AssetManager>.getInstance().loadAsset<Texture2D>("Available/PlayerFrozen.png", true);

                SkinnedMeshRenderer[] allSkinneds = GetComponentsInChildren<SkinnedMeshRenderer>();
                foreach (SkinnedMeshRenderer skinRender in allSkinneds)
                {
                    Material[] materialArray = skinRender.materials;
                    for (int i = 0; i < materialArray.Length; i++)
                    {
                        materialArray[i].shader = _objDebuffShader;
                        materialArray[i].SetTexture("_EffectTex", objFrozonTexture);
                    }
                }
                _objDebuffShader = null;
            }
        }

        public void recoverNormalRender(int idTarget = 0, bool destroy = true)
        {
          // The idTarget argument is not read; the stored _idTarget decides which player is
          // checked. A dead target always gets the default outline shader, even if NormalShader
          // was assigned.
          if (_objNormalShader == null)
                _objNormalShader = Shader.Find("Custom/Outline");
            if (_idTarget != 0)
            {
                PlayerDataBase playerData = Battle3DManager.getInstance().PlayerDataMgr.getPlayerData(_idTarget);
                if (playerData != null && playerData.isDead())//此时相关宠物可能已经死亡，只能用默认着色器
                {
                    _objNormalShader = Shader.Find("Custom/Outline");
                }
            }
            //若已经被删除,不再做相应的处理
            BattlePlayerManager battlePlayer = Battle3DManager.getInstance().BattlePlayerMgr;
            // Returns early, without restoring or destroying, when the manager or the target's
            // transform is not found, so in that case the component and its debuff look remain.
            if(battlePlayer == null)
            {
                return;
            }
            Transform posTransfrm = Battle3DManager.getInstance().BattlePlayerMgr.getPlayerTrfm(_idTarget);
            if (posTransfrm == null)
            {
                return ;
            }
           
            SkinnedMeshRenderer[] allSkinneds = GetComponentsInChildren<SkinnedMeshRenderer>();
            foreach (SkinnedMeshRenderer skinRender in allSkinneds)
            {
                Material[] materialArray = skinRender.materials;
                for (int i = 0; i < materialArray.Length; i++)
                {
                    materialArray[i].shader = _objNormalShader;
                    // _mainColor is reset to white on every material, whatever tint was used.
                    materialArray[i].SetColor("_mainColor", _v3NormalColor);
                }
            }
            if (destroy)
            {
                // Destroying the component triggers OnDestroy, which restores again with destroy
                // false, so the same shader and color are set a second time.
                GameObject.Destroy(this);
            } 
        }

        void Start()
        {
            // Start runs after AddDebuff has configured the component, so the debuff type set
            // there decides the branch below.
            _objNormalShader = Shader.Find("Custom/Outline");
            _strShaderName = "Custom/Outline";
            switch (_eDebuffType)
            {
                case EDebuffType.ePetrification:
                    this.petrificationProcess();
                    break;
                case EDebuffType.eFrozen:
                    this.frozenDebuffProcess();
                    break;
                case EDebuffType.ePoison:
                case EDebuffType.eFiring:
                case EDebuffType.eBlooding:
                    this.builtInDebuffProcess();
                    break;
                case EDebuffType.eCustomer:
                    this.customerDebuffProcess();
                    break;
                default:
                    break;
            }
            // Set the duration time of debuf
            {
                // Invoke calls only a method without parameters, which restores and destroys this
                // component after the duration.
                Invoke("recoverNormalRenderOnTimeout", _fDurationTime);
            }
        }

        private void recoverNormalRenderOnTimeout()
        {
            recoverNormalRender();
        }

        void OnDestroy()
        {
            if (_idTarget == 0)
            {
                return;
            }
            this.recoverNormalRender(_idTarget,false);
        }
    }

}
