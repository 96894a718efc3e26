/*
 * Drives a skill that spawns one or more expanding hit areas around a chosen center.
 * onSkillStartEventHandle picks the center (the caster, a nearest target or a nearest position)
 * and requests eStart. onSkillCastStartEventHandle plays a randomly chosen animation, and
 * animationEventHandle turns its events into the eCast request at the moment set by
 * _eTrajEffectStartTime. onSkillTrajStartEventHandle then schedules dealArea _times times, and
 * each AreaEffectWrap's timer calls onDynamicAreaEffectTimerEvent to spawn a rectangle or sector
 * collider. _v3Position and _curTimes are shared across these steps, and eTrajectory is requested
 * once _curTimes reaches _times.
 */
using System.Collections;
using System.Collections.Generic;
using asset;
using UnityEngine;
using Utils;
using player;
using battleServer.skill;
using battleClient.playerControl;
using battleServer.database;
using battleBaseDefine;

namespace battleClient.skillBehaviour
{
    /// <summary>
    /// 夹具式动态范围.。 固定节点
    /// </summary>
	public class DynamicAreaSkillBehaviour : SkillBehaviourBase
    {
        /// <summary>
        /// Animation ids picked at random on each cast; a null or empty list falls back to
        /// eSkillCast5.
        /// </summary>
        public List<int> _animationList;
        /// <summary>
        /// 命中目标部分 的碰撞体（圆，扇形，都是开始），延迟时间。
        /// </summary>
        public float _fColliderAreaDelay;
        /// <summary>
        /// 目标碰撞区域的 范围形状.
        /// </summary>
        public AreaEffectWrap.EWrapMode _eWrapMode;
        /// <summary>
        /// Handed to each AreaEffectWrap as its Interval.
        /// </summary>
        public float _fEffectInterval;
        /// <summary>
        /// Gap in seconds between successive dealArea calls, so area i starts at _fInterval * i;
        /// e.g. three areas at 0.5 start at 0, 0.5 and 1.0 seconds.
        /// </summary>
        public float _fInterval;

        /// <summary>
        /// Names looked up in the preload manager by initSkillEffectObjects; the resulting prefabs
        /// are stored in _objEffectCast and _objEffectArea.
        /// </summary>
        public string _castEffectName = string.Empty;
        public string _areaEffectName = string.Empty;

        /// <summary>
        /// Bind point on the caster's model where the cast effect is spawned.
        /// </summary>
        public string _castEffectBindPoint = string.Empty;

        /// <summary>
        /// 效果
        /// </summary>
        public float _fSpeed = 15f;
        /// <summary>
        /// Radius given to each AreaEffectWrap; the collider's own radius comes from the skill
        /// range config instead.
        /// </summary>
        public float _fEffectRadius = 3;
        /// <summary>
        /// Added to fColliderAreaActionTime to set each area object's lifetime, unless that action
        /// time is zero.
        /// </summary>
        public float _showDelay = 0;
        /// <summary>
        /// When true, the center is the caster even for skills with a non-zero fire distance, and
        /// dealArea and the timer event re-read it from the caster each time.
        /// </summary>
        public bool _bSelfAsCenter = false;
        /// <summary>
        /// Number of areas spawned per cast; each area that reaches its collider delay adds one to
        /// _curTimes.
        /// </summary>
        public int _times = 1;
        /// <summary>
        /// 开始延迟类型
        /// </summary>
        public ETrajEffectStartTime _eTrajEffectStartTime = ETrajEffectStartTime.eAnimKeyFrame;

        /// <summary>
        /// Prefabs filled by initSkillEffectObjects; both stay null if the preload manager is null,
        /// and a null cast prefab skips the cast effect.
        /// </summary>
        protected GameObject _objEffectArea;
        protected GameObject _objEffectCast;

        /// <summary>
        /// Center of the current area, written at skill start, in dealArea and in the timer event;
        /// later writers overwrite earlier ones.
        /// </summary>
        protected Vector3 _v3Position = new Vector3(0, 0, 0);

        protected int _idAnim;
        /// <summary>
        /// Areas that have spawned their collider during this cast.
        /// </summary>
        protected int _curTimes = 0;


        /// <summary>
        /// Chooses the center: the caster when the fire distance is zero or _bSelfAsCenter is set,
        /// otherwise the nearest target of the start target type within the fire distance, falling
        /// back to BattlePlayerMgr's nearest position when no target id comes back.
        /// </summary>
        public override void onSkillStartEventHandle(SkillDynamicObject skillInfo)
        {
            _objSkillDyna = skillInfo;
            SkillDataItem skillCfgData = skillInfo.CfgData;

            float fireDis = skillCfgData.objRange.getFireDistance();

            if (fireDis == 0)   //自己释放, 则自己为内容区域的中心点
            {
                _v3Position = _csPlayerCtrl.transform.position;
            }
            else
            {
                if (_bSelfAsCenter)
                {
                    _v3Position = _csPlayerCtrl.transform.position;
                }
                else
                {
                    int nTargetId = 0;
                    ETargetSelectType eType = skillCfgData.eStartTargetType;
                    // An unset start target type is treated as enemies.
                    if (eType == ETargetSelectType.eNull)
                    {
                        eType = ETargetSelectType.eEnemy;
                    }

                    nTargetId = _csPlayerCtrl.getNearestTargetPlayer(eType, EBattlePlayerType.eNone, skillCfgData.objRange.getFireDistance());

                    // The caster's position stays as the fallback if the found target's transform
                    // is null.
                    _v3Position = _csPlayerCtrl.transform.position;
                    if (nTargetId != 0)
                    {
                        //目标
                        Transform tf = Battle3DManager.getInstance().BattlePlayerMgr.getPlayerTrfm(nTargetId);
                        if (tf != null)
                        {
                            _v3Position = tf.position;
                        }
                    }
                    else
                    {
                        _v3Position = Battle3DManager.getInstance().BattlePlayerMgr.getNearestPos(_csPlayerCtrl.idPlayer, eType, EBattlePlayerType.eNone, skillCfgData.objRange.getFireDistance());
                    }
                }
            }

            // Raised 0.05 once per cast, as the static area does.
            _v3Position.y += 0.05f;
            // Reset before requesting eStart so each cast counts its areas from zero.
            _curTimes = 0;
            this.sendSkillNextStageReq(skillInfo, ESkillStage.eStart);
        }

        /// <summary>
        /// Plays the cast animation, starts the coroutine that turns its events into stage
        /// requests, plays the action sound and spawns the cast effect.
        /// </summary>
        public override void onSkillCastStartEventHandle(SkillDynamicObject skillInfo)
        {
            _idAnim = (int)EHeroState.eSkillCast5;

            if (_animationList != null && _animationList.Count > 0)
            {
                // The integer Random.Range excludes its upper bound. An empty list keeps the
                // default animation above.
                int randomIdx = Random.Range(0, _animationList.Count);
                _idAnim = _animationList[randomIdx];
            }

            Model model = _csPlayerCtrl.ModelData;

            _csPlayerCtrl.ActionState = EBattlePlayerActionState.eSkilling;

            model.playAnimationsAndReset(new int[] { _idAnim }, 0, 0.3f);
            List<ModelAnimationEventData> events = model.getAnimEvents(_idAnim);
            // When the chosen animation has no events, the idle animation's events drive the stage
            // timing instead.
            if (events.Count == 0)
            {
                events = model.getAnimEvents((int)EHeroState.eIdle);
            }
            // Started by name, so animationEventHandle must keep that name and its single list
            // parameter.
            StartCoroutine("animationEventHandle", events);
            SkillBehaviourBase.playerSoundEffect(gameObject, _strActionSoundList, skillInfo.UUID, _fActionSoundDelay);

            // tf is only used when a cast prefab exists; the copy faces the caster's rotation and
            // AutoDestroy removes it after 4 seconds.
            Transform tf = _csPlayerCtrl.ModelData.getBp(_castEffectBindPoint);
            if (_objEffectCast != null)
            {
                GameObject effect = GameObject.Instantiate(_objEffectCast, tf.position, _csPlayerCtrl.transform.rotation);
                if (effect != null)
                {
                    AutoDestroy ad = effect.AddComponent<AutoDestroy>();
                    ad.Duration = 4;
                }
            }
        }

        /// <summary>
        /// Waits by the difference of consecutive fTime values, so events are expected in ascending
        /// time order; e.g. events at 0.2 and 0.5 wait 0.2 then 0.3 seconds. "start", "10000" and
        /// "end" set _eActionStage to front swing, back swing and none, and the one matching
        /// _eTrajEffectStartTime also sends the eCast request.
        /// </summary>
        public IEnumerator animationEventHandle(List<ModelAnimationEventData> events)
        {
            if (events != null)
            {
                float fTime = 0f;
                foreach (var e in events)
                {
                    yield return new WaitForSeconds(e.fTime - fTime);
                    fTime = e.fTime;
                    if (e.strEventName == "10000")
                    {
                        _eActionStage = ECastActionStage.eBackSwing;
                        if (this._eTrajEffectStartTime == ETrajEffectStartTime.eAnimKeyFrame)
                        {
                            this.sendSkillNextStageReq(_objSkillDyna, ESkillStage.eCast);
                        }
                    }
                    else if (e.strEventName == "end")
                    {
                        _eActionStage = ECastActionStage.eNone;
                        _csPlayerCtrl.ActionState = EBattlePlayerActionState.eIdle;
                        if (this._eTrajEffectStartTime == ETrajEffectStartTime.eAnimEnd)
                        {
                            this.sendSkillNextStageReq(_objSkillDyna, ESkillStage.eCast);
                        }
                    }
                    else if (e.strEventName == "start")
                    {
                        _eActionStage = ECastActionStage.eFrontSwing;
                        if (this._eTrajEffectStartTime == ETrajEffectStartTime.eAnimStart)
                        {
                            this.sendSkillNextStageReq(_objSkillDyna, ESkillStage.eCast);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Schedules dealArea _times times; each call reads _objSkillDyna and _v3Position when it
        /// runs, not when it was scheduled, and a _times of zero or less schedules none.
        /// </summary>
        public override void onSkillTrajStartEventHandle(SkillDynamicObject skillInfo)
        {
            for (int i = 0; i < _times; i++)
            {
                base.Invoke("dealArea", _fInterval * i);
            }

        }

        /// <summary>
        /// Builds one area: a GameObject named after the skill UUID with an AreaEffectWrap for the
        /// visual, and an AutoDestroy whose timer event at _fColliderAreaDelay seconds calls
        /// onDynamicAreaEffectTimerEvent.
        /// </summary>
        void dealArea()
        {
            SkillDynamicObject dynaSkill = _objSkillDyna;
            GameObject effectArea = new GameObject(dynaSkill.UUID.ToString());

            if (effectArea != null)
            {
                SkillDataItem skillCfgData = dynaSkill.CfgData;

                //调临时位置修改。 动态范围
                float fireDis = skillCfgData.objRange.getFireDistance();

                if (fireDis == 0)   //自己释放, 则自己为内容区域的中心点
                {
                    _v3Position = _csPlayerCtrl.transform.position;
                }
                else
                {
                    if (_bSelfAsCenter)
                    {
                        _v3Position = _csPlayerCtrl.transform.position;
                    }
                }

                // A center re-read from the caster is raised by 0.05 before it is stored; the one
                // chosen at skill start was raised then.
                if (fireDis == 0 || _bSelfAsCenter)
                    _v3Position.y += 0.05f;
                // The center is published on the skill object as EffectAreaCenter.
                _objSkillDyna.EffectAreaCenter = _v3Position;

                AreaEffectWrap areaEffectWrap = effectArea.AddComponent<AreaEffectWrap>();
                areaEffectWrap.WrapMode = _eWrapMode;
                areaEffectWrap.EffectObject = _objEffectArea;

                areaEffectWrap.Position = _v3Position;
                // Forward comes from the player model's transform rather than the controller's.
                areaEffectWrap.Forward = _csPlayerCtrl.objPlayerModel.transform.forward;
                areaEffectWrap.Length = dynaSkill.CfgData.objRange.Length;
                areaEffectWrap.Width = dynaSkill.CfgData.objRange.Width;
                areaEffectWrap.Radius = _fEffectRadius;
                areaEffectWrap.Interval = _fEffectInterval;

                AutoDestroy ad = effectArea.AddComponent<AutoDestroy>();
                ad.registerTimeEvent(_fColliderAreaDelay, onDynamicAreaEffectTimerEvent);
                // A zero action time gives a fixed 5-second lifetime; otherwise the area lives for
                // the action time plus _showDelay, e.g. 1.5 + 0.5 = 2 seconds.
                if (LocalMathf.Approximately(_objSkillDyna.CfgData.fColliderAreaActionTime, 0f))
                {
                    ad.Duration = 5;
                }
                else
                {
                    ad.Duration = _objSkillDyna.CfgData.fColliderAreaActionTime + _showDelay;
                }
            }
        }


        /// <summary>
        /// Timer callback from AutoDestroy; nIdx is not read, and only a call whose fTime matches
        /// _fColliderAreaDelay spawns a collider. When the caster is the center, the center is
        /// re-read first so the collider spawns where the caster stands now.
        /// </summary>
        void onDynamicAreaEffectTimerEvent(int nIdx, float fTime)
        {
            // Returns early if the behaviour's GameObject or the skill object is gone by the time
            // the timer fires.
            if (gameObject == null)
            {
                return;
            }

            if (_objSkillDyna == null)
                return;

            SkillDataItem dynaSkill = _objSkillDyna.CfgData;

            //动态范围
            float fireDis = dynaSkill.objRange.getFireDistance();
            if (fireDis == 0)   //自己释放, 则自己为内容区域的中心点
            {
                _v3Position = _csPlayerCtrl.transform.position;
            }
            else
            {
                if (_bSelfAsCenter)
                {
                    _v3Position = _csPlayerCtrl.transform.position;
                }
            }

            //0:中间命中伤害到0的延后 ，然后1:扩散扩散区域
            if (LocalMathf.Approximately(_fColliderAreaDelay, fTime))
            {
                string strPrefabPath = string.Empty;

                // Rectangle ranges load the rectangle collider prefab and expand it over time at
                // _fSpeed; sector ranges use the circle prefab with the configured angle and
                // radius. Any other area type spawns nothing but still counts toward _curTimes.
                if (_objSkillDyna.CfgData.objRange._eType == SkillAreaRule.EAreaType.eRectangle)
                {
                    strPrefabPath = "Prefabs/RectangeCollider";
                    Object objPrefab = AssetManager.getInstance().loadPrefab(strPrefabPath, true);
                    GameObject rectArea = GameObject.Instantiate(objPrefab, _v3Position, _csPlayerCtrl.transform.rotation) as GameObject;


                    RectangleAreaBehaviour rectGo = rectArea.AddComponent<RectangleAreaBehaviour>();
                    rectGo.eEffectiveStage = _eEffectiveStage;
                    rectGo.DynSkillObj = _objSkillDyna;
                    rectGo.TfPlayer = _csPlayerCtrl.transform;
                    rectGo.Position = _v3Position;
                    rectGo.BehaviourType = RectangleAreaBehaviour.EBehaviourType.eDynExpandWithTime;
                    rectGo.Width = _objSkillDyna.CfgData.objRange.Width;
                    rectGo.Length = _objSkillDyna.CfgData.objRange.Length;
                    rectGo.ExpandSpeed = _fSpeed;
                    rectGo.areaDestoryCallBack = new AreaDestroyHandle(onAreaDestory);

                }
                else if (_objSkillDyna.CfgData.objRange._eType == SkillAreaRule.EAreaType.eSector)
                {
                    strPrefabPath = "Prefabs/CircleCollider";
                    Object objPrefab = AssetManager.getInstance().loadPrefab(strPrefabPath, true);
                    GameObject circleArea = GameObject.Instantiate(objPrefab, _v3Position, _csPlayerCtrl.transform.rotation) as GameObject;
                    

                    SectorAreaBehaviour sectorGo = circleArea.AddComponent<SectorAreaBehaviour>();
                    sectorGo.eEffectiveStage = _eEffectiveStage;
                    sectorGo.DynSkillObj = this._objSkillDyna;
                    sectorGo.TfPlayer = _csPlayerCtrl.transform;
                    sectorGo.Position = _v3Position;
                    sectorGo.Forward = _csPlayerCtrl.transform.forward;
                    sectorGo.BehaviourType = SectorAreaBehaviour.EBehaviourType.eDynExpandWithTime;
                    sectorGo.Angle = _objSkillDyna.CfgData.objRange.SectorAngle;
                    sectorGo.Radius = _objSkillDyna.CfgData.objRange.Radius;
                    sectorGo.ExpandSpeed = _fSpeed;
                    sectorGo.areaDestoryCallBack = new AreaDestroyHandle(onAreaDestory);
                }

                // Camera shake fires once per spawned collider.
                if (_bCameraShake)
                {
                    BattleEventArgs args = BattleEventArgs.GetOne();
                    args.pos1 = _v3ShakeAmount;
                    args.fData1 = _fShakeTime;
                    BattleEventsManager.CallEvent(BattleEventID.CAMERA_SHAKE, args);
                }

                // Once every scheduled area has spawned its collider, eTrajectory is requested;
                // e.g. with _times 3 it is sent on the third matching call.
                _curTimes++;

                if (_curTimes >= _times)
                {
                    this.sendSkillNextStageReq(_objSkillDyna, ESkillStage.eTrajectory);
                }
            }

        }

        /// <summary>
        /// Given to each collider as its destroy callback; it does nothing.
        /// </summary>
        private void onAreaDestory(SkillDynamicObject skillInfo)
        {

        }

        ////monoBehaviour 的生命周期。
        public override void Start()
        {
            base.Start();
        }
        public void OnDestroy()
        {
        }
        /// <summary>
        /// Resolves the effect names into preloaded prefabs, which must happen before a cast for
        /// the effects to appear.
        /// </summary>
        public override void initSkillEffectObjects()
        {
            base.initSkillEffectObjects();
            if (Battle3DManager.getInstance().preloadMgr != null)
            {
                _objEffectCast = Battle3DManager.getInstance().preloadMgr.getPreloadedEffect(_castEffectName);
                _objEffectArea = Battle3DManager.getInstance().preloadMgr.getPreloadedEffect(_areaEffectName);
            }
        }
    }
}
