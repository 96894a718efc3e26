/*
 * Places a static area effect and its hit collider at a point chosen when the skill starts,
 * optionally attached to the caster. onSkillStartEventHandle fixes _v3Position, lifted slightly
 * above ground, and records it as the area centre. At cast start, the animation's "10000" event
 * requests the cast stage. At trajectory start, an effect object is spawned whose AutoDestroy
 * timer, after _fColliderAreaDelay, fires onStaticAreaEffectTimerEvent. That handler spawns the
 * rectangle or sector collider, shakes the camera if configured, and only then requests the
 * trajectory stage. initSkillEffectObjects must run first for the cast and area prefabs to be
 * used.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using battleServer.skill;
using battleServer.database;
using battleBaseDefine;
using Utils;

using player;
using asset;
namespace battleClient.skillBehaviour
{
    public class StaticAreaSkillBehaviour : SkillBehaviourBase
    {
        /// <summary>
        /// Name of the effect spawned at the cast bind point when the cast starts.
        /// </summary>
        public string _castEffectName = string.Empty;
        /// <summary>
        /// Name of the effect shown over the area; when it is not loaded, an empty object still
        /// carries the timer.
        /// </summary>
        public string _areaEffectName = string.Empty;
        public string _castEffectBindPoint = string.Empty;

        public Vector3 _v3Rotation = new Vector3(0, 0, 0);
        /// <summary>
        /// Lifetime, in seconds, of the area effect when the configured collider action time is
        /// zero.
        /// </summary>
        public float _fDefaultDuration = 3;
        public List<int> _animationList = null;
        /// <summary>
        /// Seconds after trajectory start before the collider is spawned and the trajectory stage
        /// is requested.
        /// </summary>
        public float _fColliderAreaDelay = 0;
        /// <summary>
        /// When true, the area effect and collider are parented to the caster, so they move with
        /// the caster.
        /// </summary>
        public bool _bAddToSelf = false;
        protected Vector3 _v3Position = new Vector3(0, 0, 0);

        GameObject _objEffectArea = null;
        GameObject _objEffectCast = null;
        protected int _idAnim = 0;

        public StaticAreaSkillBehaviour()
        {
        }

        /// <summary>
        /// Same target choice as the other area skills. A fire distance of 0 centres on the caster;
        /// otherwise it uses the nearest target within the fire distance. Failing that, it turns
        /// toward the nearest target at a 9999 range and uses the point the fire distance ahead. A
        /// found target is also stored in _idTarget.
        /// </summary>
        public override void onSkillStartEventHandle(SkillDynamicObject skillInfo)
        {
            _objSkillDyna = skillInfo;
            SkillDataItem skillCfgData = skillInfo.CfgData;
            float fDis = skillCfgData.objRange.getFireDistance();
            if (0 == fDis)
            {
                _v3Position = _csPlayerCtrl.transform.position;
            }
            else
            {
                int nTargetId = 0;
                ETargetSelectType targetSelectType = skillCfgData.eStartTargetType;
                if (targetSelectType == ETargetSelectType.eNull)
                {
                    targetSelectType = ETargetSelectType.eEnemy;
                }
                nTargetId = _csPlayerCtrl.getNearestTargetPlayer(targetSelectType, EBattlePlayerType.eNone, skillCfgData.objRange.getFireDistance());
                _v3Position = _csPlayerCtrl.transform.position;
                if (0 != nTargetId)
                {
                    Transform targetTrans = Utils.Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerTrfm(nTargetId);
                    if (null != targetTrans)
                    {
                        _idTarget = nTargetId;
                        _v3Position = targetTrans.position;
                    }
                }
                else
                {
                    int nAnyRangeTargetId = _csPlayerCtrl.getNearestTargetPlayer(targetSelectType, EBattlePlayerType.eNone, 9999);
                    if (0 != nAnyRangeTargetId)
                    {
                        Transform targetTrans = Utils.Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerTrfm(nAnyRangeTargetId);
                        _csPlayerCtrl.transform.LookAt(targetTrans);
                    }
                    _v3Position = _csPlayerCtrl.transform.forward * skillCfgData.objRange.getFireDistance() + _csPlayerCtrl.transform.position;
                }
            }
            // Raised 0.05 above the chosen point. Example: a target at y 0 gives an area centre at
            // y 0.05.
            _v3Position.y += 0.05f;
            skillInfo.EffectAreaCenter = _v3Position;
            sendSkillNextStageReq(skillInfo, ESkillStage.eStart);
        }

        /// <summary>
        /// Plays a random animation from _animationList, or the default cast animation. It drives
        /// stage changes from that animation's events, or the Attack events when it has none. It
        /// also spawns the cast effect at the bind point, unparented, for a fixed 2 s.
        /// </summary>
        public override void onSkillCastStartEventHandle(SkillDynamicObject skillInfo)
        {
            _idAnim = (int)EHeroState.eSkillCast5;
            int nIdx = 0;
            if (null != _animationList && _animationList.Count > 0)
            {
                // UnityEngine.Random is reached through the UnityEngine using; the max is
                // exclusive, so the index stays within _animationList.
                nIdx = Random.Range(0, _animationList.Count);
                _idAnim = _animationList[nIdx];
            }
            Model model = _csPlayerCtrl.ModelData;
            _csPlayerCtrl.ActionState = EBattlePlayerActionState.eSkilling;
            model.playAnimationsAndReset(new int[] { _idAnim }, 0, 0.3f);
            List<ModelAnimationEventData> events = model.getAnimEvents(_idAnim);
            if (0 == events.Count)
            {
                events = model.getAnimEvents((int)EActionDefine.Attack);
            }
            StartCoroutine("animationEventHandle", events);
            SkillBehaviourBase.playerSoundEffect(this.gameObject, _strActionSoundList, skillInfo.UUID, _fActionSoundDelay);
            if (null != _objEffectCast)
            {
                Transform tran = _csPlayerCtrl.ModelData.getBp(_castEffectBindPoint);
                GameObject effectCast = GameObject.Instantiate(_objEffectCast, tran.position, _csPlayerCtrl.transform.rotation);
                if (null != effectCast)
                {
                    AutoDestroy ad = effectCast.AddComponent<AutoDestroy>();
                    ad.Duration = 2;
                }
            }
        }

        /// <summary>
        /// Waits the gap between consecutive event times, so events must be ascending in fTime.
        /// Unlike the area skill that spawns its collider here, "10000" only moves to the back
        /// swing and requests the cast stage; the collider comes later from the trajectory timer.
        /// </summary>
        public System.Collections.IEnumerator animationEventHandle(List<ModelAnimationEventData> events)
        {
            if (null != events)
            {
                float fTime = 0;
                foreach (ModelAnimationEventData item in events)
                {
                    yield return new WaitForSeconds(item.fTime - fTime);
                    fTime = item.fTime;
                    if (item.strEventName == "10000")
                    {
                        _eActionStage = ECastActionStage.eBackSwing;
                        sendSkillNextStageReq(_objSkillDyna, ESkillStage.eCast);
                    }
                    else if (item.strEventName == "end")
                    {
                        _eActionStage = ECastActionStage.eNone;
                        _csPlayerCtrl.ActionState = EBattlePlayerActionState.eIdle;
                    }
                    else if (item.strEventName == "start")
                    {
                        _eActionStage = ECastActionStage.eFrontSwing;
                    }
                }
            }
        }

        /// <summary>
        /// An empty "staticEffect" object is made when no area prefab is loaded, because its
        /// AutoDestroy timer is what later spawns the collider. Its lifetime is the configured
        /// collider action time, or _fDefaultDuration when that is zero.
        /// </summary>
        public override void onSkillTrajStartEventHandle(SkillDynamicObject skillInfo)
        {
            GameObject effectArea = null;
            if (null != _objEffectArea)
            {
                effectArea = GameObject.Instantiate(_objEffectArea);
            }
            else
            {
                effectArea = new GameObject("staticEffect");
            }
            if (null != effectArea)
            {
                AutoDestroy ad = effectArea.AddComponent<AutoDestroy>();
                if (LocalMathf.Approximately(_objSkillDyna.CfgData.fColliderAreaActionTime, 0))
                {
                    ad.Duration = _fDefaultDuration;
                }
                else
                {
                    ad.Duration = _objSkillDyna.CfgData.fColliderAreaActionTime;
                }
                // Set before parenting, so with _bAddToSelf the effect stands on the caster, as its
                // hit area does.
                effectArea.transform.position = _v3Position;
                effectArea.transform.rotation = Quaternion.Euler(_v3Rotation);
                if (_bAddToSelf)
                {
                    effectArea.transform.parent = _csPlayerCtrl.transform;
                    // Parented at the caster's origin, so the effect follows the caster rather
                    // than staying at _v3Position.
                    effectArea.transform.localPosition = Vector3.zero;
                }
                // The callback receives the registered time, which the handler compares against
                // _fColliderAreaDelay.
                ad.registerTimeEvent(_fColliderAreaDelay, onStaticAreaEffectTimerEvent);
            }
        }

        /// <summary>
        /// Acts only for the timer registered at _fColliderAreaDelay and only while this behaviour
        /// and its skill object exist. Unlike the multi-target check used elsewhere, it spawns a
        /// collider for every target scope. The rectangle or sector is configured from the skill's
        /// range data, then the trajectory stage is requested.
        /// </summary>
        private void onStaticAreaEffectTimerEvent(int nIdx, float fTime)
        {
            if (null == gameObject || null == _objSkillDyna)
            {
                return;
            }
            if (LocalMathf.Approximately(_fColliderAreaDelay, fTime))
            {
                string path = string.Empty;
                if (_objSkillDyna.CfgData.objRange._eType == SkillAreaRule.EAreaType.eRectangle)
                {
                    path = "Prefabs/RectangeCollider";
                    Object obj = Singleton<AssetManager>.getInstance().loadPrefab(path, true);
                    GameObject collider = (GameObject)GameObject.Instantiate(obj, _v3Position, Quaternion.identity);
                    RectangleAreaBehaviour area = collider.AddComponent<RectangleAreaBehaviour>();
                    area.eEffectiveStage = _eEffectiveStage;
                    area.DynSkillObj = _objSkillDyna;
                    area.TfPlayer = _csPlayerCtrl.transform;
                    area.Position = _v3Position;
                    area.areaDestoryCallBack = areaCallBack;
                    if (_bAddToSelf)
                    {
                        collider.transform.parent = _csPlayerCtrl.transform;
                        area.Position = Vector3.zero;
                    }
                    // A zero collider action time gives no timed behaviour; otherwise the area
                    // lasts that many seconds.
                    if (LocalMathf.Approximately(_objSkillDyna.CfgData.fColliderAreaActionTime, 0))
                    {
                        area.BehaviourType = RectangleAreaBehaviour.EBehaviourType.eNone;
                    }
                    else
                    {
                        area.BehaviourType = RectangleAreaBehaviour.EBehaviourType.eTime;
                        area.Duration = _objSkillDyna.CfgData.fColliderAreaActionTime;
                    }
                    area.Width = _objSkillDyna.CfgData.objRange.Width;
                    area.Length = _objSkillDyna.CfgData.objRange.Length;
                }
                else if (_objSkillDyna.CfgData.objRange._eType == SkillAreaRule.EAreaType.eSector)
                {
                    path = "Prefabs/CircleCollider";
                    Object prefab = Singleton<AssetManager>.getInstance().loadPrefab(path, true);
                    GameObject collider = (GameObject)GameObject.Instantiate(prefab, _v3Position, Quaternion.identity);
                    SectorAreaBehaviour area = collider.AddComponent<SectorAreaBehaviour>();
                    area.eEffectiveStage = _eEffectiveStage;
                    area.DynSkillObj = _objSkillDyna;
                    area.TfPlayer = _csPlayerCtrl.transform;
                    area.Position = _v3Position;
                    area.Forward = _csPlayerCtrl.transform.forward;
                    area.Angle = _objSkillDyna.CfgData.objRange.SectorAngle;
                    area.Radius = _objSkillDyna.CfgData.objRange.Radius;
                    area.areaDestoryCallBack = areaCallBack;
                    if (_bAddToSelf)
                    {
                        collider.transform.parent = _csPlayerCtrl.transform;
                        area.Position = Vector3.zero;
                    }
                    if (LocalMathf.Approximately(_objSkillDyna.CfgData.fColliderAreaActionTime, 0))
                    {
                        area.BehaviourType = SectorAreaBehaviour.EBehaviourType.eNone;
                    }
                    else
                    {
                        area.BehaviourType = SectorAreaBehaviour.EBehaviourType.eTime;
                        area.Duration = _objSkillDyna.CfgData.fColliderAreaActionTime;
                    }
                }
                if (_bCameraShake)
                {
                    BattleEventArgs e = BattleEventArgs.GetOne();
                    e.pos1 = _v3ShakeAmount;
                    e.fData1 = _fShakeTime;
                    BattleEventsManager.CallEvent(BattleEventID.CAMERA_SHAKE, e, false);
                }
                // Sent after the collider exists, so the trajectory stage always follows the
                // delayed area spawn.
                sendSkillNextStageReq(_objSkillDyna, ESkillStage.eTrajectory);
            }
        }
        /// <summary>
        /// Destroy callback given to the collider areas; it does nothing here.
        /// </summary>
        private void areaCallBack(SkillDynamicObject skillInfo)
        {
        }
        public override void Start()
        {
            base.Start();
        }

        /// <summary>
        /// Looks up both prefabs by name; with no preload manager both stay null. Then the cast
        /// spawns no effect and the area uses the empty "staticEffect" object.
        /// </summary>
        public override void initSkillEffectObjects()
        {
            base.initSkillEffectObjects();
            if (Utils.Singleton<Battle3DManager>.getInstance().preloadMgr != null)
            {
                _objEffectCast = Utils.Singleton<Battle3DManager>.getInstance().preloadMgr.getPreloadedEffect(_castEffectName);
                _objEffectArea = Utils.Singleton<Battle3DManager>.getInstance().preloadMgr.getPreloadedEffect(_areaEffectName);
            }
        }

    }
}
