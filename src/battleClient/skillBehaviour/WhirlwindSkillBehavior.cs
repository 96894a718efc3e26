/*
 * Client side of a spinning, channelled melee skill. Start only stores the skill object and
 * requests the start stage. Cast start picks an animation and sets the caster to eSkillMoving. If
 * _bKeyFrameToHurt is set, the animation plays once and the hit area opens on the "10000" event;
 * otherwise the animation loops for 1.2 times the configured animation time and the hit area opens
 * at once. Cast and weapon effects are spawned on the caster. OnDestroySkillEffect removes both
 * effects, puts a living caster in standby and requests the cast stage. It is reached from the
 * cast effect's AutoDestroy, from an Invoke after fCastTime when there is no cast effect, or from
 * an interrupt. AddHitBox builds a hit area only for sector ranges.
 */
using battleBaseDefine;
using battleClient.playerControl;
using battleServer.database;
using battleServer.skill;
using UnityEngine;
using player;
using System.Collections.Generic;
using System.Collections;
using Utils;

namespace battleClient.skillBehaviour
{
    public class WhirlwindSkillBehavior : SkillBehaviourBase
    {
        #region 魔法技能
        // 施法特效
        public string _castEffectName = string.Empty;
        // 武器特效
        public string _weaponEffectName = string.Empty;
        // 动画列表
        public List<int> _animationList = new List<int> { 403 };
        // 施法特效绑点
        public string _castEffectBindPoint = string.Empty;
        // 武器特效绑点
        public string _weaponEffectBindPoint = string.Empty;
        // 碰撞区域生效时间
        public float _fColliderAreaDelay = 0;
        public Vector3 _v3Rotation = new Vector3(0, 0, 0);
        //是否使用关键帧来结束动作的处理
        public bool _bKeyFrameToHurt = false;
        //------------------------
        protected GameObject _objEffectCast = null;
        protected GameObject _objEffectWeapon = null;
        // 动作ID
        protected int _idAnim = (int)EHeroState.eSkillCast5;
        protected GameObject _objSkillEffect = null;
        protected GameObject _objWeaponEffect = null;
        public WhirlwindSkillBehavior()
        {

        }
        #endregion

        #region ISkillBehaviour

        /// <summary>
        /// Needs no target selection; the start stage is requested right away.
        /// </summary>
        public override void onSkillStartEventHandle(SkillDynamicObject skillInfo)
        {
            _objSkillDyna = skillInfo;

            sendSkillNextStageReq(_objSkillDyna, ESkillStage.eStart);
        }

        public override void onSkillCastStartEventHandle(SkillDynamicObject skillInfo)
        {
            _idAnim = (int)EHeroState.eSkillCast5;
            if (_animationList != null && _animationList.Count > 0)
            {
                int nAnimIndex = Random.Range(0, _animationList.Count);
                _idAnim = _animationList[nAnimIndex];
            }

            // 选择出手动作动画
            Model playerModel = _csPlayerCtrl.ModelData;
            // The caster is put in eSkillMoving rather than a standing skill state while the spin
            // plays.
            _csPlayerCtrl.ActionState = EBattlePlayerActionState.eSkillMoving;

            if (_bKeyFrameToHurt)
            {
                List<ModelAnimationEventData> eventsList = playerModel.getAnimEvents(_idAnim);
                // An animation with no events falls back to the events of animation 301, so the
                // hit box still comes on "10000".
                if (eventsList.Count == 0)
                {
                    eventsList = playerModel.getAnimEvents((int)EActionDefine.Attack);
                }

                StartCoroutine("animationEventHandle", eventsList);
                playerModel.playAnimation(_idAnim, WrapMode.Once);
            }
            else
            {
                // The configured animation time is scaled by 1.2; for example, 2 seconds becomes
                // 2.4.
                playerModel.playAnimation(_idAnim, WrapMode.Loop, _objSkillDyna.CfgData.fSkillAnimTime * 1.2f);
                AddHitBox();
            }

            playerSoundEffect(gameObject, _strActionSoundList, skillInfo.UUID, _fActionSoundDelay);

            //播施法特效
            Transform trfmCastBindPoint = _csPlayerCtrl.ModelData.getBp(_castEffectBindPoint);
            // Without a preloaded cast effect, the cast stage is requested after the cast time.
            _objSkillEffect = null;
            if (null != _objEffectCast)
            {
                _objSkillEffect = Instantiate(_objEffectCast, trfmCastBindPoint.position, _csPlayerCtrl.transform.rotation);
            }
            else
            {
                Invoke("OnDestroySkillEffect", _objSkillDyna.CfgData.fCastTime);
            }
            if (null != _objSkillEffect)
            {
                AutoDestroy adDestroy = _objSkillEffect.AddComponent<AutoDestroy>();
                adDestroy.Duration = _objSkillDyna.CfgData.fCastTime;
                // Parented to the caster root, so the effect moves with the spinning caster.
                // AutoDestroy ends it after fCastTime and then calls OnDestroySkillEffect.
                _objSkillEffect.transform.parent = _csPlayerCtrl.transform;//使用了骨骼动画之后，释放的效果不再需要加到骨骼绑定点上
                // This callback is what sends the cast stage request when a cast effect exists.
                adDestroy.onDestroyEvent += OnDestroySkillEffect;
            }

            // The weapon effect has no AutoDestroy and stays on its bind point until
            // OnDestroySkillEffect removes it.
            Transform trfmWeaponBindPoint = _csPlayerCtrl.ModelData.getBp(_weaponEffectBindPoint);
            if (null != _objEffectWeapon)
            {
                _objWeaponEffect = Instantiate(_objEffectWeapon, trfmWeaponBindPoint.position, _csPlayerCtrl.transform.rotation);
                if (null != _objWeaponEffect)
                {
                    _objWeaponEffect.transform.parent = trfmWeaponBindPoint;
                }
            }
        }

        /// <summary>
        /// Only "10000" does anything, and each such event opens another hit area. The wait between
        /// events is the gap in fTime, clamped at zero.
        /// </summary>
        public IEnumerator animationEventHandle(List<ModelAnimationEventData> events)
        {
            if (null != events)
            {
                float fTime = 0.0f;

                foreach (ModelAnimationEventData data in events)
                {
                    yield return new WaitForSeconds(Mathf.Max(0, data.fTime - fTime));
                    fTime = data.fTime;

                    if (data.strEventName == "10000")
                    {
                        AddHitBox();
                    }
                    else if (data.strEventName == "end")
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Each field is cleared after its object is destroyed, so a later call finds nothing left
        /// to remove.
        /// </summary>
        protected virtual void OnDestroySkillEffect()
        {
            if (null != _objSkillEffect)
            {
                Destroy(_objSkillEffect);
                _objSkillEffect = null;
            }

            if (null != _objWeaponEffect)
            {
                Destroy(_objWeaponEffect);
                _objWeaponEffect = null;
            }

            // A dead caster gets no standby and no cast-stage request.
            if (!_csPlayerCtrl.Dead)
            {
                _csPlayerCtrl.standby(true);
                sendSkillNextStageReq(_objSkillDyna, ESkillStage.eCast);
            }
        }

        /// <summary>
        /// Other range types create nothing. For a sector range, the collider prefab is loaded and
        /// instantiated under the caster on every call. Its sector uses the caster's forward
        /// direction, the configured angle and radius, and the cast bind point's position as
        /// origin.
        /// </summary>
        protected void AddHitBox()
        {
            string strPath = string.Empty;

            // 从技能中拿到碰撞机关的游戏对象 
            SkillAreaRule.EAreaType eType = _objSkillDyna.CfgData.objRange._eType;
            if (eType == SkillAreaRule.EAreaType.eSector)
            {
                // 扇形区域
                strPath = "Prefabs/CircleCollider";
                Object objEntity = Singleton<asset.AssetManager>.getInstance().loadPrefab(strPath, true);
                Transform trfmTarget = _csPlayerCtrl.ModelData.getBp(_castEffectBindPoint);
                GameObject objInstance = Instantiate(objEntity) as GameObject;
                objInstance.transform.parent = _csPlayerCtrl.transform;
                SectorAreaBehaviour colliderArea = objInstance.AddComponent<SectorAreaBehaviour>();
                colliderArea.eEffectiveStage = _eEffectiveStage;
                colliderArea.DynSkillObj = _objSkillDyna;
                colliderArea.TfPlayer = _csPlayerCtrl.transform;
                colliderArea.Forward = _csPlayerCtrl.transform.forward;
                colliderArea.Angle = _objSkillDyna.CfgData.objRange.SectorAngle;
                colliderArea.Position = trfmTarget.position;
                colliderArea.Radius = _objSkillDyna.CfgData.objRange.Radius;
                colliderArea.areaDestoryCallBack = new AreaDestroyHandle(areaCallBack);
                // A zero action time leaves the area with no timed removal; otherwise it is
                // removed after that time. For example, 0.5 gives the area a 0.5-second life.
                if (Utils.LocalMathf.Approximately(_objSkillDyna.CfgData.fColliderAreaActionTime, 0))
                {
                    // 设置生存时间，不处理销毁
                    colliderArea.BehaviourType = SectorAreaBehaviour.EBehaviourType.eNone;
                }
                else
                {
                    // 计时自动销毁
                    colliderArea.BehaviourType = SectorAreaBehaviour.EBehaviourType.eTime;
                    colliderArea.Duration = _objSkillDyna.CfgData.fColliderAreaActionTime;
                }
            }
        }

        private void areaCallBack(SkillDynamicObject skillInfo)
        { 
        
        }
        
        public override void onSkillInterruptedEventHandle(int uuidSkill)
        {
            base.onSkillInterruptedEventHandle(uuidSkill);
            // Cancelling first keeps a pending timer from running the cleanup a second time after
            // the interrupt.
            CancelInvoke("OnDestroySkillEffect");
            OnDestroySkillEffect();
        }
        #endregion

        public override void Start()
        {
            base.Start();
        }

        /// <summary>
        /// Only fetches the prefabs; a new instance of each is made on every cast.
        /// </summary>
        public override void initSkillEffectObjects()
        {
            base.initSkillEffectObjects();
            if (null != Singleton<Battle3DManager>.getInstance().preloadMgr)
            {
                //施法时要播放的特效
                _objEffectCast = Singleton<Battle3DManager>.getInstance().preloadMgr.getPreloadedEffect(_castEffectName);
                _objEffectWeapon = Singleton<Battle3DManager>.getInstance().preloadMgr.getPreloadedEffect(_weaponEffectName);
            }
        }
    }
}
