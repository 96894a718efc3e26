/*
 * Base MonoBehaviour for skill behaviours on a battle character. It carries the per-skill
 * hit-effect, sound and camera-shake settings, and exposes stage handlers that subclasses
 * override. Stages advance by asking the skill's SkillDynamicObject for the next stage and raising
 * the matching request event through BattleEventsManager. The instance path defers every stage
 * except eStart by one frame, while the static path raises them at once. Start registers the
 * behaviour and binds the player controller; initSkillEffectObjects must fill the preloaded hit
 * effects before onSkillHitTarget can spawn one.
 */
using battleBaseDefine;
using battleServer.database;
using battleServer.skill;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Utils;
using asset;
using battleClient.playerControl;
using battleClient.cameraControl;
using battlebase;

/*
 技能逻辑相关处理
 */
namespace battleClient.skillBehaviour
{
    public abstract class SkillBehaviourBase: MonoBehaviour
    {
        /// <summary>
        /// Static, so one manually chosen target id and position are shared by every skill
        /// behaviour instance.
        /// </summary>
        public static int s_idTargetManuallySelected = 0;
        public static Vector3 s_v3PositionManuallySelected = Vector3.zero;

        public int UUIDSkill;
        public int _idSkillType;
        public BattlePlayerController _csPlayerCtrl;
        public SkillBehaviourData _cfgData;
        /// <summary>
        /// _hitEffectNameList, _hitEffectBindPoints and _hitEffectsTime are read in parallel at
        /// _randomIndex. Any list shorter than that index falls back to its entry 0.
        /// </summary>
        public List<string> _hitEffectNameList = new List<string>();
        public List<string> _hitEffectBindPoints = new List<string>();
        public List<float> _hitEffectsTime;
        public bool _bCameraShake = false;
        public float _fShakeTime;
        public Vector3 _v3ShakeAmount = Vector3.zero;
        public List<string> _strActionSoundList;
        public float _fActionSoundDelay = 0f;
        public List<string> _strSingSoundList;
        public List<string> _strHitTargetSoundList;
        /// <summary>
        /// Copied onto each area behaviour that createArea spawns; it defaults to eEnd.
        /// </summary>
        public ESkillStage _eEffectiveStage = ESkillStage.eEnd; 
        
        /// <summary>
        /// setTarget only writes positive ids, so 0 here means no target has been set.
        /// </summary>
        protected int _idTarget = 0;
        protected Vector3 _v3TargetPosition = Vector3.zero;
        protected SkillDynamicObject _objSkillDyna;

        /// <summary>
        /// Built by initSkillEffectObjects with one entry per hit-effect name, in the same order.
        /// It stays null until that method runs.
        /// </summary>
        private List<GameObject> _preLoadHitEffects;

        /// <summary>
        /// Picks the entry used from each hit list; it starts at 0.
        /// </summary>
        protected int _randomIndex = 0;
        /// <summary>
        /// onSkillInterruptedEventHandle resets this to eNone.
        /// </summary>
        protected ECastActionStage _eActionStage;
        
        // -------------------------------------------//

        public abstract void onSkillStartEventHandle(SkillDynamicObject skillInfo);
        public abstract void onSkillCastStartEventHandle(SkillDynamicObject skillInfo);
        public SkillBehaviourData CfgData
        {
            get { return _cfgData; }
            set { _cfgData = value; }
        }

        public BattlePlayerController PlayerCtrl
        {
            get { return _csPlayerCtrl; }
        }

        public virtual string ClassTypeName
        {
            get { return GetType().FullName; }
        }

        public ECastActionStage ActionStage
        {
            get { return _eActionStage; }
        }

        public int idTarget
        {
            get { return _idTarget; }
        }

        /// <summary>
        /// Passes eSinging as the completed stage to nextStage through the uuid overload. Any stage
        /// other than eStart is then requested a frame later by coroutine.
        /// </summary>
        public virtual void onSkillSingStartEventHandle(SkillDynamicObject skillInfo)
        {
            sendSkillNextStageReq(skillInfo.UUID, ESkillStage.eSinging);
        }

        /// <summary>
        /// The default only logs a warning and sends no request. Without an override, the skill
        /// does not advance past this point.
        /// </summary>
        public virtual void onSkillSingEndEventHandle(SkillDynamicObject skillInfo)
        {
            LogSys.LogWarning(skillInfo.CfgData.idSkillType + " sing end stage is not implemented");
        }

        public virtual void onSkillCastEndEventHandle(SkillDynamicObject skillInfo)
        {
        }

        /// <summary>
        /// Same flow as the sing start handler, with eTrajectory reported as the completed stage.
        /// </summary>
        public virtual void onSkillTrajStartEventHandle(SkillDynamicObject skillInfo)
        {
            sendSkillNextStageReq(skillInfo.UUID, ESkillStage.eTrajectory);
        }

        /// <summary>
        /// Logs and sends nothing, so the skill does not advance from here unless a subclass
        /// overrides this.
        /// </summary>
        public virtual void onSkillTrajEndEventHandle(SkillDynamicObject skillInfo)
        {
            LogSys.LogWarning(skillInfo.CfgData.idSkillType + " trajectory end stage is not implemented");
        }

        public virtual void onSkillEndEventHandle(SkillDynamicObject skillInfo)
        {
        }
        
        public virtual void initSkillEffects()
        {
        }

        /// <summary>
        /// Looks the target's transform up by id and plays a random hit sound on it. Then, if hit
        /// effects are configured, it spawns one at a bind point and attaches AutoDestroy so the
        /// instance removes itself. An unknown target id stops before the sound. An empty effect
        /// list still lets the sound play.
        /// </summary>
        public virtual void onSkillHitTarget(int idTarget)
        {
            Transform tfTarget = Battle3DManager.getInstance().BattlePlayerMgr.getPlayerTrfm(idTarget);

            if (tfTarget == null)
            {
                return;
            }
            
            playerSoundEffect(tfTarget.gameObject, _strHitTargetSoundList, UUIDSkill);

            if (_hitEffectNameList.Count == 0)
            {
                return;
            }

            // With 3 preloaded effects and _randomIndex 5, entry 0 is used. A null entry (a failed
            // preload) ends the method with no effect spawned.
            GameObject objNextInstance = null;
            if (_preLoadHitEffects.Count > _randomIndex)
            {
                objNextInstance = _preLoadHitEffects[_randomIndex];
            }
            else if (_preLoadHitEffects.Count > 0)
            {
                objNextInstance = _preLoadHitEffects[0];
            }

            if (objNextInstance == null)
            {
                return;
            }

            // May be null when the target object has no BattlePlayerController, which the bind
            // point lookup below checks.
            BattlePlayerController csTargetBctrl = tfTarget.GetComponent<BattlePlayerController>();

            string bindPoint = string.Empty;

            if (_hitEffectBindPoints.Count > _randomIndex)
            {
                bindPoint = _hitEffectBindPoints[_randomIndex];
            }
            else if (_hitEffectBindPoints.Count > 0)
            {
                bindPoint = _hitEffectBindPoints[0];
            }

            Transform tfBindPoint = null;
            // A named bind point is resolved through the target's ModelData. An empty name uses
            // the target's root transform.
            if (bindPoint.Equals(string.Empty) == false && csTargetBctrl != null)
            {
                if (csTargetBctrl.ModelData != null)
                {
                    tfBindPoint = csTargetBctrl.ModelData.getBp(bindPoint);
                }
            }
            else
            {
                tfBindPoint = tfTarget.transform;
            }

            // The effect faces the caster's direction, not the target's.
            Quaternion effectRotation = _csPlayerCtrl.transform.rotation;

            GameObject objInstantTargetEffect = GameObject.Instantiate(objNextInstance, tfBindPoint.position, effectRotation);
            if (objInstantTargetEffect != null)
            {
                // Only a named bind point gets the effect as a child, so it follows that point. At
                // the root, the effect stays where it was spawned.
                if (bindPoint.Equals(string.Empty) == false)
                {
                    objInstantTargetEffect.transform.parent = tfBindPoint;
                }

                AutoDestroy ad = objInstantTargetEffect.AddComponent<AutoDestroy>();
                // Default lifetime of 2 seconds when no times are configured. Otherwise the same
                // index-or-first fallback as the effect and bind point applies.
                float fDuration = 2f;
                if (_hitEffectsTime.Count > _randomIndex)
                {
                    fDuration = _hitEffectsTime[_randomIndex];
                }
                else if (_hitEffectsTime.Count > 0)
                {
                    fDuration = _hitEffectsTime[0]; 
                }
                
                ad.Duration = fDuration;
            }
        }

        /// <summary>
        /// Only the action stage is reset here. Overrides add any cleanup for the interrupted
        /// skill.
        /// </summary>
        public virtual void onSkillInterruptedEventHandle(int uuidSkill)
        {
            _eActionStage = ECastActionStage.eNone;
        }

        /// <summary>
        /// Raises the request event for whatever nextStage returns in the same call, for every
        /// stage. A null skill, or a stage outside the five handled cases such as eNone, raises
        /// nothing.
        /// </summary>
        public static void sendSkillNextStageReqStatic(SkillDynamicObject skillInfo, ESkillStage eHaveComplete = ESkillStage.eNone)
        {
            if (skillInfo == null)
            {
                return;
            }

            int uuidSkill = skillInfo.UUID;
            ESkillStage eNextStage = skillInfo.nextStage(eHaveComplete);
            BattleEventArgs evtArgs = BattleEventArgs.GetOne();
            switch (eNextStage)
            {
                case ESkillStage.eStart:
                    evtArgs.iData1 = uuidSkill;
                    BattleEventsManager.CallEvent(BattleEventID.SKILL_START_REQUEST, evtArgs);
                    break;
                case ESkillStage.eSinging:
                    evtArgs.iData1 = uuidSkill;
                    BattleEventsManager.CallEvent(BattleEventID.SKILL_SING_REQUEST, evtArgs);
                    break;
                case ESkillStage.eCast:
                    evtArgs.iData1 = uuidSkill;
                    BattleEventsManager.CallEvent(BattleEventID.SKILL_CAST_REQUEST, evtArgs);
                    break;
                case ESkillStage.eTrajectory:
                    evtArgs.iData1 = uuidSkill;
                    BattleEventsManager.CallEvent(BattleEventID.SKILL_TRAJECT_REQUEST, evtArgs);
                    break;
                case ESkillStage.eEnd:
                    evtArgs.iData1 = uuidSkill;
                    BattleEventsManager.CallEvent(BattleEventID.SKILL_END_REQUEST, evtArgs);
                    break;
            }

        }

        /// <summary>
        /// Unlike the static version, only eStart is raised here synchronously. Sing, cast,
        /// trajectory and end are handed to coroutines that wait for the end of the frame, so the
        /// request arrives after the current frame's handlers have finished. StartCoroutine by name
        /// needs the method names to match exactly and this component to be active, or the request
        /// is never sent.
        /// </summary>
        protected void sendSkillNextStageReq(SkillDynamicObject skillInfo, ESkillStage eHaveComplete = ESkillStage.eNone)
        {
            if (skillInfo != null)
            {
                int uuidSkill = skillInfo.UUID;
                ESkillStage eNextStage = skillInfo.nextStage(eHaveComplete);
                BattleEventArgs evtArgs = BattleEventArgs.GetOne();
                switch (eNextStage)
                {
                    case ESkillStage.eStart:
                        evtArgs.iData1 = uuidSkill;
                        BattleEventsManager.CallEvent(BattleEventID.SKILL_START_REQUEST, evtArgs);
						Debug.Log("skill bug 22222 BattleEventID.SKILL_START_REQUEST "  + skillInfo.idSkillType);
                        break;
                    case ESkillStage.eSinging:
                        StartCoroutine("______singStageRequest", uuidSkill);
                        break;
                    case ESkillStage.eCast:
                        StartCoroutine("______CastStageRequest", uuidSkill);
                        break;
                    case ESkillStage.eTrajectory:
                        StartCoroutine("______TrajectStageRequest", uuidSkill);
                        break;
                    case ESkillStage.eEnd:
                        StartCoroutine("______EndStageRequest", uuidSkill);
                        break;
                }
            }
        }

        /// <summary>
        /// Waits for the end of the frame, then fetches event args and raises the sing request for
        /// this skill uuid.
        /// </summary>
        IEnumerator ______singStageRequest(int uuidSkill)
        {
            yield return new WaitForEndOfFrame();
            BattleEventArgs evtArgs = BattleEventArgs.GetOne();
            evtArgs.iData1 = uuidSkill;
            BattleEventsManager.CallEvent(BattleEventID.SKILL_SING_REQUEST, evtArgs);
        }

        /// <summary>
        /// Same deferral as the sing coroutine, for the cast request.
        /// </summary>
        IEnumerator ______CastStageRequest(int uuidSkill)
        {
            yield return new WaitForEndOfFrame();
            BattleEventArgs evtArgs = BattleEventArgs.GetOne();
            evtArgs.iData1 = uuidSkill;
            BattleEventsManager.CallEvent(BattleEventID.SKILL_CAST_REQUEST, evtArgs);
        }
        
        /// <summary>
        /// Same deferral, for the trajectory request.
        /// </summary>
        IEnumerator ______TrajectStageRequest(int uuidSkill)
        {
            yield return new WaitForEndOfFrame();
            BattleEventArgs evtArgs = BattleEventArgs.GetOne();
            evtArgs.iData1 = uuidSkill;
            BattleEventsManager.CallEvent(BattleEventID.SKILL_TRAJECT_REQUEST, evtArgs);
        }

        /// <summary>
        /// Same deferral, for the end request.
        /// </summary>
        IEnumerator ______EndStageRequest(int uuidSkill)
        {
            yield return new WaitForEndOfFrame();
            BattleEventArgs evtArgs = BattleEventArgs.GetOne();
            evtArgs.iData1 = uuidSkill;
            BattleEventsManager.CallEvent(BattleEventID.SKILL_END_REQUEST, evtArgs);
        }
        // 多个地方反复调用
        public static void sendSkillNextStageReqStatic(int uuidSkill, ESkillStage eHaveComplete = ESkillStage.eNone)
        {
            // An unknown uuid finds no dynamic object and sends nothing.
            SkillDynamicObject skillObj = Battle3DManager.getInstance().SkillDynDataMgr.getSkillDynObj(uuidSkill);
            if (skillObj != null)
            {
                sendSkillNextStageReqStatic(skillObj, eHaveComplete);
            }
        }

        /// <summary>
        /// Instance counterpart of the uuid lookup. It forwards to the deferred-coroutine overload,
        /// not the immediate static one.
        /// </summary>
        protected void sendSkillNextStageReq(int uuidSkill, ESkillStage eHaveComplete = ESkillStage.eNone)
        {
            SkillDynamicObject skillObj = Battle3DManager.getInstance().SkillDynDataMgr.getSkillDynObj(uuidSkill);
            if (skillObj != null)
            {
                sendSkillNextStageReq(skillObj, eHaveComplete);
            }
        }

        /// <summary>
        /// Returns the nearest player of the given selection type within the skill's fire distance,
        /// without filtering by player type (eNone). Callers in this class treat 0 as no target.
        /// </summary>
        public static int getSingleTarget(BattlePlayerController playerCtrl, SkillDataItem cfg, ETargetSelectType eSelectTarget)
        {
            // 处理单体锁定（有范围限制）
            float fFireDist = cfg.objRange.getFireDistance();
            int idTarget = playerCtrl.getNearestTargetPlayer(eSelectTarget, EBattlePlayerType.eNone, fFireDist);
            return idTarget;
        }

        /// <summary>
        /// Random.Range with int bounds excludes the upper bound, so 3 sounds give index 0, 1 or 2.
        /// An empty list gives index 0 and then returns before indexing.
        /// </summary>
        public static void playerSoundEffect(GameObject objTarget, List<string> str3DSoundEffectList, int uuidSkill, float fDelay = 0f)
        {
            if (objTarget == null || str3DSoundEffectList == null)
            {
                return;
            }

            int index = UnityEngine.Random.Range(0, str3DSoundEffectList.Count);
            if (str3DSoundEffectList.Count == 0)
            {
                return;
            }
            // An empty string entry means this pick plays nothing. The sound goes through
            // UtilTools.PlaySoundEffect with fixed arguments; objTarget only decides whether
            // anything plays.
            string strSoundEffect = str3DSoundEffectList[index];

            if (strSoundEffect.Equals(string.Empty))
            {
                return;
            }

            UtilTools.PlaySoundEffect(strSoundEffect, 3f, false);
        }

        /// <summary>
        /// Reports whether any selectable player lies within the skill's fire distance of the
        /// caster. A skill uuid with no dynamic object, a missing player controller, or a scope
        /// that is neither single nor multi all give false.
        /// </summary>
        public bool isValidTargetAround()
        {
            bool bValidTargetAround = false;
            SkillDynamicObject skillObj = Battle3DManager.getInstance().SkillDynDataMgr.getSkillDynObj(UUIDSkill);
            if (skillObj == null)
            {
                return bValidTargetAround;
            }

            SkillDataItem cfg = skillObj.CfgData;

            ETargetSelectType eSelectTarget = cfg.eStartTargetType;
            ESKillTargetScopeType eSkillTargetScopeType = cfg.eTargetScopeType;

            // 注意这里有特殊处理敌对目标-----------------------------------------------
            if (eSelectTarget == ETargetSelectType.eNull)
            {
                // A start target type of eNull is searched as enemies, so a skill with no
                // configured target side still finds hostile players.
                eSelectTarget = ETargetSelectType.eEnemy;
            }
            // --------------------------------------------------------------------

            int idTarget = 0;
            float fFireDist = 0f;

            // Single and multi scopes run the same nearest-target search. Both count as valid only
            // when an id other than 0 comes back.
            if (eSkillTargetScopeType == ESKillTargetScopeType.eSingle)
            {
                // 处理单体锁定（有范围限制）
                fFireDist = cfg.objRange.getFireDistance();

                // 范围锁定目标
                if (_csPlayerCtrl != null)
                {
                    idTarget = _csPlayerCtrl.getNearestTargetPlayer(eSelectTarget, EBattlePlayerType.eNone, fFireDist);
                }

                // 一定要有目标才会攻击
                if (idTarget != 0)
                {
                    bValidTargetAround = true;
                }
            }
            else if (eSkillTargetScopeType == ESKillTargetScopeType.eMulti)
            {
                // 处理范围技能（有范围限制）
                fFireDist = cfg.objRange.getFireDistance();

                // 范围锁定目标
                if (_csPlayerCtrl != null)
                {
                    idTarget = _csPlayerCtrl.getNearestTargetPlayer(eSelectTarget, EBattlePlayerType.eNone, fFireDist);
                }

                // 一定要有目标才会攻击
                if (idTarget != 0)
                {
                    bValidTargetAround = true;
                }
            }

            return bValidTargetAround;
        }

        /// <summary>
        /// Ids of 0 or below are ignored, so this cannot clear a previously set target.
        /// </summary>
        public void setTarget(int idTarget)
        {
            if (idTarget > 0)
            {
                _idTarget = idTarget;
            }
        }

        /// <summary>
        /// Any position is stored as given, including Vector3.zero.
        /// </summary>
        public void setTarget(Vector3 v3Position)
        {
            _v3TargetPosition = v3Position;
        }


        /*
        创建技能范围
         */
        protected void createArea(Vector3 v3Position, bool bAddToSelf = false)
        {
            // Uses _objSkillDyna, which Start assigns, so this must run after Start. Rectangle
            // areas load the rectangle collider prefab and get width and length. Sector areas load
            // the circle collider prefab and get angle, radius and the caster's forward. Any other
            // area type creates nothing.
            string strAreaPrefab = string.Empty;
            if (_objSkillDyna.CfgData.objRange._eType == SkillAreaRule.EAreaType.eRectangle)
            {
                strAreaPrefab = "Prefabs/RectangeCollider";
                UnityEngine.Object objPrefab = AssetManager.getInstance().loadPrefab(strAreaPrefab, true);

                GameObject objAreaInstance = Instantiate(objPrefab, v3Position, Quaternion.identity) as GameObject;
                RectangleAreaBehaviour ab = objAreaInstance.AddComponent<RectangleAreaBehaviour>();
                ab.eEffectiveStage = _eEffectiveStage;
                ab.DynSkillObj = _objSkillDyna;
                ab.TfPlayer = _csPlayerCtrl.transform;
                ab.Position = v3Position;
                // Parenting to the caster makes the area move with them. Position is then reset to
                // zero in place of the world point.
                if (bAddToSelf)
                {
                    objAreaInstance.transform.parent = _csPlayerCtrl.transform;
                    ab.Position = Vector3.zero;
                }

                // A collider action time of about zero selects eNone with no duration. Any other
                // value, such as 0.5, selects eTime with that duration.
                if (LocalMathf.Approximately(_objSkillDyna.CfgData.fColliderAreaActionTime, 0f))
                {
                    ab.BehaviourType = RectangleAreaBehaviour.EBehaviourType.eNone;
                }
                else
                {
                    ab.BehaviourType = RectangleAreaBehaviour.EBehaviourType.eTime;
                    ab.Duration = _objSkillDyna.CfgData.fColliderAreaActionTime;
                }

                ab.Width = _objSkillDyna.CfgData.objRange.Width;
                ab.Length = _objSkillDyna.CfgData.objRange.Length;
            }
            else if (_objSkillDyna.CfgData.objRange._eType == SkillAreaRule.EAreaType.eSector)
            {
                strAreaPrefab = "Prefabs/CircleCollider";
                UnityEngine.Object objPrefab = AssetManager.getInstance().loadPrefab(strAreaPrefab, true);

                GameObject objAreaInstance = Instantiate(objPrefab, v3Position, Quaternion.identity) as GameObject;
                SectorAreaBehaviour ab = objAreaInstance.AddComponent<SectorAreaBehaviour>();
                ab.eEffectiveStage = _eEffectiveStage;
                ab.DynSkillObj = _objSkillDyna;
                ab.TfPlayer = _csPlayerCtrl.transform;
                ab.Position = v3Position;
                ab.Forward = _csPlayerCtrl.transform.forward;
                ab.Angle = _objSkillDyna.CfgData.objRange.SectorAngle;
                ab.Radius = _objSkillDyna.CfgData.objRange.Radius;
                if (bAddToSelf)
                {
                    objAreaInstance.transform.parent = _csPlayerCtrl.transform;
                    ab.Position = Vector3.zero;
                }

                // Same duration rule as the rectangle branch. The sector branch sets no width or
                // length.
                if (LocalMathf.Approximately(_objSkillDyna.CfgData.fColliderAreaActionTime, 0f))
                {
                    ab.BehaviourType = SectorAreaBehaviour.EBehaviourType.eNone;
                }
                else
                {
                    ab.BehaviourType = SectorAreaBehaviour.EBehaviourType.eTime;
                    ab.Duration = _objSkillDyna.CfgData.fColliderAreaActionTime;
                }
            }
        }

        private void initEffectState()
        {
        }

        public virtual void initSkillEffectObjects()
        {
            // Rebuilds the list on each call. Null results from the preload manager are kept so
            // indices still line up with _hitEffectNameList.
            _preLoadHitEffects = new List<GameObject>();
            for (int i = 0; i < _hitEffectNameList.Count; ++i)
            {
                GameObject objNextInsEffect = Battle3DManager.getInstance().preloadMgr.getPreloadedEffect(_hitEffectNameList[i]);
                _preLoadHitEffects.Add(objNextInsEffect);
            }
        }

        /// <summary>
        /// Registers under UUIDSkill and _idSkillType, so both must be set before Unity calls
        /// Start. The controller is taken from the same GameObject this behaviour sits on.
        /// </summary>
        public virtual void Start()
        {
            Battle3DManager.getInstance().SkillBehaviourMgr2.registerSkillBehaviour(UUIDSkill, _idSkillType, this);

            _csPlayerCtrl = gameObject.GetComponent<BattlePlayerController>();

            if (_csPlayerCtrl == null)
            {
                LogSys.LogError("Player controller is missed!!!!");
            }

            // 这里需要把普通攻击技能的动作时间和动画速度关联
            _objSkillDyna = Battle3DManager.getInstance().SkillDynDataMgr.getSkillDynObj(UUIDSkill);

            // 仅有普通攻击
            if (_objSkillDyna != null && _objSkillDyna.isNormalAtkSkill())
            {
                // 技能的施法时间起始时间和技能的结束时间是一致的
                float fSkillAnimTime = _objSkillDyna.CfgData.fSkillAnimTime;
                // A non-positive animation time becomes 1 before it sets the normal attack speed
                // ratio. For example, 0 or -2 gives 1, while 0.8 stays 0.8.
                if (fSkillAnimTime <= 0f)
                {
                    fSkillAnimTime = 1f;
                }
                _csPlayerCtrl.setNormalAttackSpeedRatio(fSkillAnimTime);
            }

            // 初始化技能效果
            initEffectState();
        }

        public virtual void Update()
        {
        }
    }
}
