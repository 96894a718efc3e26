/*
 * Drives a bouncing single-target skill on the client. onSkillStartEventHandle settles the first
 * target, replacing a dead, missing or out-of-range one with the nearest, and requests eStart; the
 * cast handler plays a random action whose "10000" event requests eCast. Each trajectory start
 * either schedules delayed damage, when no trajectory effect is named, or launches a projectile
 * toward _idTarget. Each hit goes through trajEnd, which counts it, reports it, picks the next
 * target with targetCondition and starts the next hop. _curTimes, _idLastTarget, _lastPos and
 * _historyTargetList carry the chain's state, and eTrajectory is requested when hits run out or no
 * next target is found.
 */
using System.Collections;
using battleClient.playerControl;
using battleServer.player;
using UnityEngine;
using Utils;
using player;
using battleServer.skill;
using battleServer.database;
using battleBaseDefine;
using System.Collections.Generic;
using asset;

namespace battleClient.skillBehaviour
{
    //弹射重设计
    public class EjectionSkillBehaviour : SkillBehaviourBase
    {
        /// <summary>
        /// Action animation ids; the random index chosen from this list also selects the entries of
        /// _castEffectList and _trajectoryBindList.
        /// </summary>
        public List<int> _actionList;
        public List<string> _castEffectList;            //按照 _actionList 的数组索引
        public string _trajectoryEffect;

        /// <summary>
        /// Bind point on the caster that the first projectile starts from, per action index.
        /// </summary>
        public List<string> _trajectoryBindList;     //数组----动画数组索引
        /// <summary>
        /// Bind point on targets that projectiles aim at and that later hops start from.
        /// </summary>
        public string _trajectoryHitBind;

        /// <summary>
        /// Total hits in a chain, counting the first; e.g. 3 means the first target plus two
        /// bounces.
        /// </summary>
        public int _nEjectionTimes;
        /// <summary>
        /// eToOther makes targetCondition swap an enemy start type to friend and ignore the hit
        /// history; other values skip targets already hit.
        /// </summary>
        public EjectionType _eEjectionType;
        /// <summary>
        /// 伤害延迟时间
        /// </summary>
        public float _fDelayHurt;
        /// <summary>
        /// 伤害间隔时间
        /// </summary>
        public float _fHurtInterval;

        /// <summary>
        /// Projectile speed passed to TrajectoryAreaBehaviour.
        /// </summary>
        public float _trajSpeed = 15;

        /// <summary>
        /// Index into _actionList chosen at cast start and reused for the effect and bind point
        /// lookups.
        /// </summary>
        private int _nActionIdx;
        private int _idAnim;

        /// <summary>
        /// Cast prefabs matching _castEffectList index by index, filled by initSkillEffectObjects.
        /// </summary>
        List<GameObject> _castEffectObjList = new List<GameObject>();
        private GameObject _trajectoryEffectObj;

        /// <summary>
        /// Previous target in the chain; 0 marks the first hop, which starts from the caster's bind
        /// point instead of _lastPos.
        /// </summary>
        int _idLastTarget;
        int _curTimes = 0;
        /// <summary>
        /// Bind point position of the last target hit, where the next projectile starts.
        /// </summary>
        Vector3 _lastPos;
        /// <summary>
        /// True until the first projectile-less hit is scheduled, so the first hit waits
        /// _fDelayHurt and later ones wait _fHurtInterval.
        /// </summary>
        bool _bFirtHurt = false;

        /// <summary>
        /// 历史目标，防止再次弹射重复具有目标
        /// </summary>
        List<int> _historyTargetList = new List<int>();
        public EjectionSkillBehaviour()
        {

        }

        /// <summary>
        /// Rejects configs that are not single-target, clears the hit history, then settles
        /// _idTarget: a preset target is kept unless it is dead, has no transform or is beyond the
        /// fire distance, in which case the nearest target of the start type replaces it; with no
        /// preset target, getSingleTarget chooses one.
        /// </summary>
        public override void onSkillStartEventHandle(SkillDynamicObject skillInfo)
        {
            _curTimes = 0;
            _objSkillDyna = skillInfo;
            SkillDataItem skillCfgData = skillInfo.CfgData;

            //变成 单目标数组自动被清空了
            if (skillCfgData.eTargetScopeType != ESKillTargetScopeType.eSingle)
            {
                Utils.LogSys.LogError("模板匹配错误， 目标错误");
                skillInfo.reset();
                return;
            }

            //si 弹射就由自己选择弹射目标
            _historyTargetList.Clear();
            ESKillTargetScopeType eScope = skillCfgData.eTargetScopeType;
            float fireDis = skillCfgData.objRange.getFireDistance();
            if (eScope == ESKillTargetScopeType.eSingle)
            {
                if (_idTarget != 0)
                {
                    //只有技能开始的时候才检查一次目标释放条件。否则目标还是之前赋给的。
                    ETargetSelectType eType = skillCfgData.eStartTargetType;
                    PlayerDataBase objPlayerData = Battle3DManager.getInstance().PlayerDataMgr.getPlayerData(_idTarget);

                    if (objPlayerData.isDead())
                    {
                        _idTarget = _csPlayerCtrl.getNearestTargetPlayer(eType, EBattlePlayerType.eNone, fireDis);//取最近
                    }
                    else
                    {
                        Transform targetTf = Battle3DManager.getInstance().BattlePlayerMgr.getPlayerTrfm(_idTarget);
                        if (targetTf == null)
                        {
                            _idTarget = _csPlayerCtrl.getNearestTargetPlayer(eType, EBattlePlayerType.eNone, fireDis);//取最近
                        }
                        else
                        {
                            Vector3 tp = targetTf.position;
                            float fDistance = Vector3.Distance(_csPlayerCtrl.transform.position, tp);
                            //如果攻击范围比配置的范围打，退一步选择自己攻击距离范围内最近的怪物
                            if (fDistance > fireDis)
                            {
                                //可能为0
                                _idTarget = _csPlayerCtrl.getNearestTargetPlayer(eType, EBattlePlayerType.eNone, fireDis);//取最近
                            }
                        }
                    }
                }
                else
                {
                    _idTarget = getSingleTarget(_csPlayerCtrl, skillCfgData, skillCfgData.eStartTargetType);
                }
            }

            _idLastTarget = 0;
            _bFirtHurt = true;

            // A zero target raises an ERROR_MESSAGE event and resets the skill instead of
            // requesting eStart.
            if (_idTarget == 0)
            {
                BattleEventArgs args = BattleEventArgs.GetOne();
                args.iData1 = 4;
                BattleEventsManager.CallEvent(BattleEventID.ERROR_MESSAGE, args);
                skillInfo.reset();
                return;
            }

            this.sendSkillNextStageReq(skillInfo, ESkillStage.eStart);
        }
        public override void onSkillSingEndEventHandle(SkillDynamicObject skillInfo)
        {
        }
        /// <summary>
        /// Picks the action, turns the caster toward the target, plays the animation and sound, and
        /// spawns the matching cast effect for 2 seconds at the bind point looked up with an empty
        /// name.
        /// </summary>
        public override void onSkillCastStartEventHandle(SkillDynamicObject skillInfo)
        {
            _idAnim = (int)EHeroState.eSkillCast5;
            _nActionIdx = 0;
            if (_actionList != null && _actionList.Count > 0)
            {
                // _nActionIdx also indexes _castEffectList and _trajectoryBindList, so both must
                // be at least as long as _actionList. An empty list keeps the default animation.
                _nActionIdx = Random.Range(0, _actionList.Count);
                _idAnim = _actionList[_nActionIdx];
            }

            Transform trfm = Battle3DManager.getInstance().BattlePlayerMgr.getPlayerTrfm(_idTarget);
            _csPlayerCtrl.LookAt(trfm);

            Model model = _csPlayerCtrl.ModelData;

            _csPlayerCtrl.ActionState = EBattlePlayerActionState.eSkilling;
            model.playAnimationsAndReset(new int[] { _idAnim }, 0, 0.3f);
            List<ModelAnimationEventData> events = model.getAnimEvents(_idAnim);
            if (events.Count == 0)
            {
                events = model.getAnimEvents((int)EHeroState.eIdle);
            }
            StartCoroutine("animationEventHandle", events);
            SkillBehaviourBase.playerSoundEffect(gameObject, _strActionSoundList, skillInfo.UUID, _fActionSoundDelay);

            string strEffect = _castEffectList[_nActionIdx];
            if (!string.IsNullOrEmpty(strEffect))
            {
                // Empty names hold a null slot, so this index lines up with _actionList.
                if (_castEffectObjList.Count > _nActionIdx && _castEffectObjList[_nActionIdx] != null)
                {
                    Transform tf = _csPlayerCtrl.ModelData.getBp(string.Empty);
                    GameObject effect = GameObject.Instantiate(_castEffectObjList[_nActionIdx], tf.position, _csPlayerCtrl.transform.rotation);
                    if (effect != null)
                    {
                        AutoDestroy ad = effect.AddComponent<AutoDestroy>();
                        ad.Duration = 2;
                    }
                }
                else
                {
                    Utils.LogSys.LogError("施法光效配置出错 " + strEffect);
                }
            }
        }

        /// <summary>
        /// Waits by the gap between consecutive event times; only "10000" requests eCast, and "end"
        /// returns the caster to idle.
        /// </summary>
        public IEnumerator animationEventHandle(List<ModelAnimationEventData> events)
        {
            float fTime = 0f;
            if (events != null)
            {
                foreach (var e in events)
                {
                    yield return new WaitForSeconds(e.fTime - fTime);
                    fTime = e.fTime;
                    if (e.strEventName == "10000")
                    {
                        this.sendSkillNextStageReq(_objSkillDyna, ESkillStage.eCast);
                    }
                    else if (e.strEventName == "end")
                    {
                        _csPlayerCtrl.ActionState = EBattlePlayerActionState.eIdle;
                    }
                }

            }
        }
        public override void onSkillCastEndEventHandle(SkillDynamicObject skillInfo)
        {
        }

        /// <summary>
        /// Starts one hop of the chain. With no trajectory effect named, damage comes from
        /// delayHurt after a delay; otherwise a kinematic, gravity-free projectile with a trigger
        /// box is spawned at the caster's bind point on the first hop or at _lastPos after that,
        /// and is given its speed, fixed target and onColliderHitTarget as the hit callback.
        /// </summary>
        public override void onSkillTrajStartEventHandle(SkillDynamicObject skillInfo)   //技能弹道开始事件
        {
            if (string.IsNullOrEmpty(_trajectoryEffect))
            {
                log("无弹道弹射");

                if (_bFirtHurt)
                {
                    _bFirtHurt = false;
                    base.Invoke("delayHurt", _fDelayHurt);//第一次伤害 延迟
                }
                else
                    base.Invoke("delayHurt", _fHurtInterval);
            }
            else
            {
                if (_trajectoryEffectObj == null)
                {
                    Utils.LogSys.LogError("弹道特效未找到 " + _trajectoryEffect);

                    skillInfo.reset();
                    return;
                }

                Transform tfStart = null;
                Vector3 v3Start = _lastPos;

                if (_idLastTarget == 0) //第一次 ,只在 哪刺出
                {
                    string strTrajBind = _trajectoryBindList[_nActionIdx];
                    tfStart = _csPlayerCtrl.ModelData.getBp(strTrajBind);
                    v3Start = tfStart.position;//弹道开始位置
                }
                //非第一次 在被击中的目标位置
                GameObject effect = GameObject.Instantiate(_trajectoryEffectObj, v3Start, this.transform.rotation);

                if (effect != null)
                {
                    Rigidbody rb = effect.AddComponent<Rigidbody>();
                    rb.useGravity = false;
                    rb.isKinematic = true;

                    TrajectoryAreaBehaviour trajGo = effect.AddComponent<TrajectoryAreaBehaviour>();
                    trajGo.TfPlayer = this.transform;

                    UtilTools.SetLayerRecursive(trajGo.gameObject, (int)ELayerDefine.eSkillMeetObj);
                    trajGo.TfStart = tfStart;
                    trajGo.DynSkillObj = _objSkillDyna;
                    trajGo.fSpeed = _trajSpeed;
                    trajGo.eEffectiveStage = ESkillStage.eTrajectory;
                    trajGo.onColliderHitTarget = onColliderHitTarget;
                    SkillDataItem skillCfgData = _objSkillDyna.CfgData;
                    ESKillTargetScopeType eScope = skillCfgData.eTargetScopeType;
                    if (eScope != ESKillTargetScopeType.eSingle)
                    {
                        Utils.LogSys.LogError("目标不为单体，请检查配置 " + skillInfo.idSkillType);
                        skillInfo.reset();
                        return;
                    }

                    BoxCollider boxCollider = effect.AddComponent<BoxCollider>();
                    boxCollider.isTrigger = true;
                    // A unit trigger cube shifted half a unit back along local z, so it spans from
                    // the projectile's origin to one unit behind it.
                    boxCollider.size = new Vector3(1, 1, 1);
                    boxCollider.center = new Vector3(0, 0, -0.5f);

                    string strTrajHitBind = _trajectoryBindList[_nActionIdx];
                    Transform targetTf = Battle3DManager.getInstance().BattlePlayerMgr.getPlayerTrfm(_idTarget);
                    BattlePlayerController bc = targetTf.GetComponent<BattlePlayerController>();
                    Transform tfTarget = bc.transform;
                    // Aims at the target's _trajectoryHitBind point when it has model data, and
                    // otherwise at its root transform.
                    if (bc.ModelData != null)
                    {
                        tfTarget = bc.ModelData.getBp(_trajectoryHitBind);
                    }

                    trajGo.eTargetType = ETrajTargetType.eFixed;
                    trajGo.TfTarget = tfTarget;
                    trajGo.idTarget = _idTarget;
                }
            }
        }

        /// <summary>
        /// Projectile hit callback; the id passed in is the one reported as hit.
        /// </summary>
        void onColliderHitTarget(int idTarget) //弹道击中某个目标 
        {
            trajEnd(_objSkillDyna, idTarget);
        }

        /// <summary>
        /// Invoked by name from onSkillTrajStartEventHandle on chains without a projectile; the hit
        /// lands on the current _idTarget.
        /// </summary>
        void delayHurt()
        {
            trajEnd(_objSkillDyna, _idTarget);
        }

        /// <summary>
        /// Handles one hit: counts it, ends the chain if the target has no transform or is dead
        /// (before any hit is reported), stores the hit position for the next hop, picks a next
        /// target while hits remain, reports the hit and the optional camera shake, then either
        /// ends the chain or moves _idTarget on and starts the next hop. That next start only
        /// schedules or spawns, so the chain does not recurse deeper.
        /// </summary>
        void trajEnd(SkillDynamicObject skillInfo, int idTarget)
        {

            _curTimes++;
            int nNextTargetId = 0;

            Transform targetTf = Battle3DManager.getInstance().BattlePlayerMgr.getPlayerTrfm(idTarget);
            if (targetTf == null)
            {
                this.ejectionEnd(skillInfo);
                return;
            }
            BattlePlayerController bc = targetTf.GetComponent<BattlePlayerController>();
            if (bc.Dead) { this.ejectionEnd(skillInfo); return; }

            Model targetModel = targetTf.GetComponent<BattlePlayerController>().ModelData;
            _lastPos = targetModel != null ? targetModel.getBp(_trajectoryHitBind).position : targetTf.position;

            //选择下一个碰撞目标，
            if (_curTimes < _nEjectionTimes)
            {
                // Candidates come from the hit target's controller, filtered by targetCondition,
                // which judges range and camp against _idTarget.
                int[] arrTarget = bc.getTargetWithCustomerCondition(targetCondition);
                // With two or more candidates, the one nearest the target just hit is picked, in
                // every mode.
                if (arrTarget.Length >= 2)
                {
                    {
                        // Picks the candidate nearest _idTarget; ties go to the later one,
                        // _idLastTarget is only taken when nothing is picked yet, and a farther
                        // candidate replaces a pick equal to _idLastTarget. E.g. A (the last
                        // target) at 2 and B at 5: A is picked first, then B replaces it.
                        float fMinDis = 9999;
                        for (int i = 0; i < arrTarget.Length; ++i)
                        {
                            int nTargetId = arrTarget[i];

                            Transform tfHitTarget = Battle3DManager.getInstance().BattlePlayerMgr.getPlayerTrfm(_idTarget);
                            Transform tfCandidate = Battle3DManager.getInstance().BattlePlayerMgr.getPlayerTrfm(nTargetId);
                            float fCurDis = Vector3.Distance(tfHitTarget.position, tfCandidate.position);     //找到距离被击目标 最近目标,不为自己。
                            if (fCurDis <= fMinDis)  //重叠问题
                            {
                                if (nNextTargetId == 0 || nTargetId != _idLastTarget)
                                {
                                    fMinDis = fCurDis;
                                    nNextTargetId = nTargetId;

                                }
                            }
                            else if (nNextTargetId == _idLastTarget)
                            {
                                //距离小的还弹跳回上一个目标
                                fMinDis = fCurDis;
                                nNextTargetId = nTargetId;
                            }
                        }
                    }
                }
                else if (arrTarget.Length >= 1)
                {
                    nNextTargetId = arrTarget[0];
                }
            }

            // Every live hit is reported, including the last one, before the end checks run.
            BattleEventArgs args = BattleEventArgs.GetOne();
            args.iData1 = _objSkillDyna.UUID;
            args.iData2 = idTarget;
            args.skillStage = _eEffectiveStage;
            BattleEventsManager.CallEvent(BattleEventID.SKILL_ADD_HIT_TARGET_REQUEST, args);

            if (_bCameraShake)
            {
                BattleEventArgs argsShake = BattleEventArgs.GetOne();
                argsShake.pos1 = _v3ShakeAmount;
                argsShake.fData1 = _fShakeTime;
                BattleEventsManager.CallEvent(BattleEventID.CAMERA_SHAKE, argsShake);
            }

            // E.g. with _nEjectionTimes 3, hits one and two continue and the third requests
            // eTrajectory.
            if (_curTimes >= _nEjectionTimes)
            {
                this.ejectionEnd(skillInfo);
                return;
            }


            if (nNextTargetId == 0)
            {
                this.ejectionEnd(skillInfo);
                return;
            }

            // The target just hit becomes _idLastTarget and joins the history that modes other
            // than eToOther skip.
            _idLastTarget = idTarget;
            _historyTargetList.Add(_idLastTarget);

            _idTarget = nNextTargetId;

            onSkillTrajStartEventHandle(skillInfo);
        }

        /// <summary>
        /// Accepts a candidate that is not the current target, is alive, passes the mode's history
        /// rule, has a non-null type, lies within the fire distance of the current target and
        /// shares the current target's camp; the camp test only passes for friend or enemy types,
        /// so any other type is rejected.
        /// </summary>
        private bool targetCondition(int idTarget)  //返回是否满足要求
        {
            if (idTarget == _idTarget)
            {
                return false;
            }

            PlayerDataBase objPlayerDataLastTarget = Battle3DManager.getInstance().PlayerDataMgr.getPlayerData(_idTarget);
            PlayerDataBase objPlayerData = Battle3DManager.getInstance().PlayerDataMgr.getPlayerData(idTarget);
            if (objPlayerData == null || objPlayerData.isDead())
            {
                return false;
            }

            ETargetSelectType eType = ETargetSelectType.eNull;

            if (_eEjectionType == EjectionType.eToOther)
            {
                SkillDataItem skillCfgData = _objSkillDyna.CfgData;
                eType = skillCfgData.eStartTargetType;
                if (eType == ETargetSelectType.eEnemy)
                {
                    eType = ETargetSelectType.eFriend;
                }
            }
            else
            {
                // In other modes targets already hit are left out, and the others are chosen by
                // the skill's start type.
                if (_historyTargetList.Contains(idTarget))
                {
                    return false;
                }
                eType = _objSkillDyna.CfgData.eStartTargetType;
            }

            if (eType == ETargetSelectType.eNull)
            {
                return false;
            }

            if (objPlayerData != null)
            {
                SkillDataItem skillCfgData = _objSkillDyna.CfgData;
                float fireDis = skillCfgData.objRange.getFireDistance();
                //调临时位置修改。 动态范围
                Transform targetTfOld = Battle3DManager.getInstance().BattlePlayerMgr.getPlayerTrfm(_idTarget);
                Transform targetTf = Battle3DManager.getInstance().BattlePlayerMgr.getPlayerTrfm(idTarget);
                if (targetTfOld == null || targetTf == null)
                {
                    return false;
                }

                float fDistance = Vector3.Distance(targetTfOld.position, targetTf.position);
                // E.g. with a fire distance of 6, a candidate 7 units from the current target is
                // rejected.
                if (fDistance > fireDis)
                {
                    return false;
                }

                EUserCamp campObj = objPlayerData.UserCamp;
                EUserCamp campOldObj = objPlayerDataLastTarget.UserCamp;
                if ((eType == ETargetSelectType.eFriend || eType == ETargetSelectType.eEnemy) && campOldObj == campObj)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Each way trajEnd stops the chain comes through here to request eTrajectory.
        /// </summary>
        private void ejectionEnd(SkillDynamicObject skillInfo)
        {
            this.sendSkillNextStageReq(skillInfo, ESkillStage.eTrajectory);
        }
        public override void onSkillTrajEndEventHandle(SkillDynamicObject skillInfo)
        {
        }

        private void log(string text)
        {
        }

        ////monoBehaviour 的生命周期。
        public override void Start()
        {
            base.Start();
        }
        /// <summary>
        /// Resolves the trajectory prefab and one cast prefab per _castEffectList entry, so
        /// _castEffectList must be non-null when this runs.
        /// </summary>
        public override void initSkillEffectObjects()
        {
            base.initSkillEffectObjects();
            if (Battle3DManager.getInstance().preloadMgr != null)
            {
                _trajectoryEffectObj = Battle3DManager.getInstance().preloadMgr.getPreloadedEffect(_trajectoryEffect);
                // Empty names add a null slot, so _castEffectObjList matches _castEffectList by
                // index.
                for (int i = 0; i < _castEffectList.Count; i++)
                {
                    GameObject effectObj = null;
                    if (!string.IsNullOrEmpty(_castEffectList[i]))
                    {
                        effectObj = Battle3DManager.getInstance().preloadMgr.getPreloadedEffect(_castEffectList[i]);
                    }
                    _castEffectObjList.Add(effectObj); //施法光效
                }
            }
        }

    }
}
