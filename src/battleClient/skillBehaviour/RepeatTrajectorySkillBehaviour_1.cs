/*
 * Drives a three-phase projectile skill: a start animation, a looping repeat animation that fires
 * one projectile per loop, and a finishing animation. onSkillStartEventHandle keeps or replaces
 * the target and requests eStart. onSkillCastStartEventHandle plays the start animation, whose
 * "end" event requests eCast. onSkillTrajStartEventHandle starts the loop, sets the shot interval
 * from the loop animation's last event time, and schedules dealTrajectory once per shot and
 * trajectoryRepeadActionEnd after the last. The finishing animation's "end" event returns the
 * player to idle and requests eTrajectory, while two shared counters track shots created and
 * finished.
 */
using System;
using battleBaseDefine;
using battleClient.playerControl;
using battleServer.database;
using battleServer.player;
using battleServer.skill;
using player;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Utils;

namespace battleClient.skillBehaviour {
    public class RepeatTrajectorySkillBehaviour_1 : SkillBehaviourBase {
        #region 变量定义
        #region 公有变量
        /// <summary>
        /// Speed handed to each projectile's TrajectoryAreaBehaviour.
        /// </summary>
        public float _trajSpeed = 15f;
        /// <summary>
        /// 起始攻击动作
        /// </summary>
        public int _startAction = 0;
        public string _castEffectName = string.Empty;

        /// <summary>
        /// 循环攻击动作
        /// </summary>
        public int _repeatAction = 0;
        public string _repeatEffectName = string.Empty;

        /// <summary>
        /// 释放弹道的动作
        /// </summary>
        public int _endAction = 0;
        /// <summary>
        /// Spawn bind points indexed by _nActionIdx, which this class leaves at 0, so only the
        /// first entry is read; an empty list gives an empty name.
        /// </summary>
        public List<string> _trajEffectStartBindPointList = null;
        public string _trajEffectName = string.Empty;

        public ETrajTargetType _trajTargetType;
        /// <summary>
        /// Shots per cast; rerolled from RandomRange on each start when IsRandom is set.
        /// </summary>
        public int _trajectoryTimes;
        #endregion

        #region 保护变量
        protected GameObject _objEffectTraj = null;
        protected GameObject _objEffectCast = null;
        protected int _idAnim = 0;
        protected int _nActionIdx = 0;
        /// <summary>
        /// Shots created this cast; once it reaches _trajectoryTimes, the remaining dealTrajectory
        /// invokes are cancelled.
        /// </summary>
        protected int _curTrajectoryStartTimes = 0;
        /// <summary>
        /// Counts finished projectiles, plus a shot skipped because its single target died.
        /// </summary>
        protected int _curTrajectoryEndTimes = 0;
        protected bool _isLastActionEvent = false;
        #endregion

        #region 私有变量
        public string _castEffectBindPoint = string.Empty;
        /// <summary>
        /// Bind point where the loop-phase effect spawns.
        /// </summary>
        public string _repeatEffectBindPoint = string.Empty;
        public string _hitEffectBindPoint = string.Empty;
        private bool _bTrajectoryStage = false;
        private GameObject _objCastEffect = null;
        /// <summary>
        /// Prefab for the effect spawned when the loop phase starts, loaded by
        /// initSkillEffectObjects.
        /// </summary>
        private GameObject _objEffectRepeatAction;
        #endregion

        #endregion
        /// <summary>
        /// Configured default only: dealRepeatAction replaces it with the loop animation's last
        /// event time before scheduling shots.
        /// </summary>
        public float _trajectoryInteval = 0.2f; //发射弹道的间隔时间

        /// <summary>
        /// Inclusive minimum and exclusive maximum for System.Random.Next, e.g. {1, 4} gives 1 to 3
        /// shots.
        /// </summary>
        public int[] RandomRange = new int[2];
        public bool IsRandom = false;

        readonly System.Random _rnd = new System.Random();

        public bool _isRepeatAction = false;


        #region 继承方法
        /// <summary>
        /// For single-target skills the current target is kept only if its data exists and it is
        /// alive, its transform exists, and it is within fire distance; otherwise the nearest valid
        /// player is chosen.
        /// </summary>
        public override void onSkillStartEventHandle(SkillDynamicObject skillInfo) {
            this._objSkillDyna = skillInfo;
            SkillDataItem skillData = skillInfo.CfgData;

            ESKillTargetScopeType eTargetScopeType = skillData.eTargetScopeType;
            var fDistance = skillData.objRange.getFireDistance();
            if (eTargetScopeType == ESKillTargetScopeType.eSingle) {
	            ETargetSelectType eTargetType = skillData.eStartTargetType;

	            //寻找目标
	            if (_idTarget != 0) {
		            PlayerDataBase data = Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(_idTarget);
		            if (data == null || data.isDead()) {
			            _idTarget = _csPlayerCtrl.getNearestTargetPlayer(eTargetType, EBattlePlayerType.eNone, fDistance);
		            } else {
			            Transform targetTrans = Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerTrfm(_idTarget);
			            if (targetTrans == null) {
				            _idTarget = _csPlayerCtrl.getNearestTargetPlayer(eTargetType, EBattlePlayerType.eNone, fDistance);
			            } else {
				            var targetPos = targetTrans.position;
				            var disLen = Vector3.Distance(_csPlayerCtrl.transform.position, targetPos);//战士与当前目标的距离
				            if (disLen > fDistance) {
					            _idTarget = _csPlayerCtrl.getNearestTargetPlayer(eTargetType, EBattlePlayerType.eNone, fDistance);
				            }
			            }
		            }
	            } else {
		            _idTarget = _csPlayerCtrl.getNearestTargetPlayer(eTargetType, EBattlePlayerType.eNone,skillData.objRange.getFireDistance());
	            }


                // With no target, an error message event is raised and the skill object is reset,
                // so no stage request is sent.
                if (_idTarget == 0) {
                    BattleEventArgs arg = BattleEventArgs.GetOne();
                    arg.iData1 = 4;//没有获取到技能目标
                    BattleEventsManager.CallEvent(BattleEventID.ERROR_MESSAGE, arg, false);
                    _objSkillDyna.reset();
                    return;
                }
            }
            // Per-cast counters and flags are reset, since the component serves every cast.
            _objCastEffect = null;
            this._bTrajectoryStage = true;
            _curTrajectoryStartTimes = 0;
            _curTrajectoryEndTimes = 0;
            _isLastActionEvent = false;

            // The count is rolled before any shot is scheduled; dealRepeatAction reads it later.
            if (IsRandom) {
                _trajectoryTimes = _rnd.Next(RandomRange[0], RandomRange[1]);
            }
            
            this.sendSkillNextStageReq(skillInfo, ESkillStage.eStart);
        }
        #region 调速函数
        /// <summary>
        /// Sets normal game speed.
        /// </summary>
        private void testTimeScale() { UnityEngine.Time.timeScale = 1f; }
        /// <summary>
        /// Slows the game to a tenth of normal speed.
        /// </summary>
        private void testSlow() { UnityEngine.Time.timeScale = 0.1f; }
        #endregion
        /// <summary>
        /// Plays the start action once, faces the target, and spawns the cast effect for 4 s;
        /// animationEventHandle then runs the animation's events.
        /// </summary>
        public override void onSkillCastStartEventHandle(SkillDynamicObject skillInfo) {
            _idAnim = _startAction;
            _nActionIdx = 0;

            Transform TFTarget = Utils.Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerTrfm(_idTarget);
            _csPlayerCtrl.transform.LookAt(TFTarget);

            Model ModelData = _csPlayerCtrl.ModelData;
            _csPlayerCtrl.ActionState = EBattlePlayerActionState.eSkilling;
            ModelData.playAnimation(_idAnim, WrapMode.Once, 1f, 0.3f);
            //动画事件
            List<ModelAnimationEventData> events = ModelData.getAnimEvents(_idAnim);
            if (events.Count == 0) {
                // The fallback events belong to the attack animation; unless its id equals
                // _startAction or _repeatAction, their "end" event takes the finishing branch.
                events = ModelData.getAnimEvents((int)EActionDefine.Attack);
            }
            StartCoroutine("animationEventHandle", events);

            SkillBehaviourBase.playerSoundEffect(base.gameObject, _strActionSoundList, skillInfo.UUID, _fActionSoundDelay); ;
			
			 
			Transform trfmBind = _csPlayerCtrl.ModelData.getBp(_castEffectBindPoint);
            if (_objEffectCast != null) {
                GameObject objEffect = GameObject.Instantiate(_objEffectCast, trfmBind.position, _csPlayerCtrl.transform.rotation);
                _objCastEffect = objEffect;
                if (objEffect != null) {
                    float fDuration = 4f;
                    AutoDestroy autoDestroy = objEffect.AddComponent<AutoDestroy>();
                    autoDestroy.Duration = fDuration;
                    autoDestroy.onDestroyEvent += OnEffectDestoryEvent;
                }
            }
        }

        private void OnEffectDestoryEvent() {
            _objCastEffect = null;
        }


        /// <summary>
        /// Waits the gap between successive event times, so events are expected in rising fTime
        /// order; each event is handled by the animation it belongs to.
        /// </summary>
        public IEnumerator animationEventHandle(List<ModelAnimationEventData> events) {
            if (events != null) {
                float fTime = 0f;
                foreach (ModelAnimationEventData data in events) {
                    yield return new WaitForSeconds(data.fTime - fTime);
                    fTime = data.fTime;
                    if (data.idAnimation == _startAction) //起始动作
                    {
                        // Finishing the start animation requests eCast.
                        if (data.strEventName == "end") {
                            this.sendSkillNextStageReq(_objSkillDyna, ESkillStage.eCast);
                        }
                    } else if (data.idAnimation == _repeatAction) //循环动作
                    {

                    } else //结束动作(最后一个关键帧)
                      {
                        // The finishing action's "end" ends the skill visually and requests
                        // eTrajectory.
                        if (data.strEventName == "end") {
                            _csPlayerCtrl.ActionState = EBattlePlayerActionState.eIdle;
                            sendSkillNextStageReq(_objSkillDyna, ESkillStage.eTrajectory);
                        }
                    }
                }
            }
        }
        public override void onSkillTrajStartEventHandle(SkillDynamicObject skillInfo) {
            dealRepeatAction(skillInfo);
        }
        /// <summary>
        /// Starts the loop phase and puts every shot and the finish on Unity Invoke timers.
        /// </summary>
        private void dealRepeatAction(SkillDynamicObject skillInfo) {
            _csPlayerCtrl.ModelData.playAnimation(_repeatAction, WrapMode.Loop, 1f, 0.3f);
            //自身特效
            Transform trfmBind = _csPlayerCtrl.ModelData.getBp(_repeatEffectBindPoint);
            if (_objEffectRepeatAction != null) {
                GameObject obj = GameObject.Instantiate(_objEffectRepeatAction, trfmBind.position, _csPlayerCtrl.transform.rotation);
                if (obj != null) {
                    float fDuration = 2f;
                    AutoDestroy autoDestroy = obj.AddComponent<AutoDestroy>();
                    autoDestroy.Duration = fDuration;
                }
            }

            List<ModelAnimationEventData> events = _csPlayerCtrl.ModelData.getAnimEvents(_repeatAction);
            //获取最后一个关键帧的时间(去消除燃烧的动作一定有2个关键帧, 且2个关键帧的时间一样，时间则是一个循环动作时间)
            _trajectoryInteval = events[events.Count - 1].fTime;
            for (int i = 0; i < this._trajectoryTimes; i++) {
                float time = this._trajectoryInteval * i;
                Invoke("dealTrajectory", time);
            }

            // The finish follows one interval after the last shot; with the numbers above, at 2.4
            // s.
            Invoke("trajectoryRepeadActionEnd", (this._trajectoryInteval * this._trajectoryTimes));

        }
        /// <summary>
        /// Plays the finishing action once and runs its events; their "end" completes the stage.
        /// </summary>
        private void trajectoryRepeadActionEnd() {
            _csPlayerCtrl.ModelData.playAnimationsAndReset(new int[] { _endAction }, 0, 0.3f);
            //动画事件
            List<ModelAnimationEventData> events = _csPlayerCtrl.ModelData.getAnimEvents(_endAction);
            StartCoroutine("animationEventHandle", events);
        }
        /// <summary>
        /// Runs once per scheduled shot.
        /// </summary>
        protected void dealTrajectory() {
            PlayerDataBase data = Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(_idTarget);
            bool isTargetDead = (data == null || data.isDead());
            // Early finish on a single target's death or when all shots are out; the pending
            // finish invoke is cancelled so the finish animation plays only once.
            if (_curTrajectoryStartTimes >= _trajectoryTimes || isTargetDead && _objSkillDyna.CfgData.eTargetScopeType == ESKillTargetScopeType.eSingle) {
                CancelInvoke("trajectoryRepeadActionEnd");
                CancelInvoke("dealTrajectory");
                trajectoryRepeadActionEnd();
            }
            SkillDataItem skillData = _objSkillDyna.CfgData;
            ESKillTargetScopeType eTargetScopeType = skillData.eTargetScopeType;
            if (eTargetScopeType == ESKillTargetScopeType.eSingle) {
                // With the single target dead, the skipped shot counts as finished and later shots
                // are cancelled before any projectile is spawned.
                if (isTargetDead) {
                    LogSys.Log("目标死亡，重复弹道中断");
                    trajectoryEnd(_objSkillDyna);//创建重复弹道结束
                                                 //在此终止释放弹道
                    trajectionAllEnd();
                    return;
                }
            }
            // Otherwise the next projectile is spawned.
            trajectoryStart(_objSkillDyna);
        }
        /// <summary>
        /// 重复弹道
        /// </summary>
        /// <param name="skillInfo"></param>
        protected void trajectoryStart(SkillDynamicObject skillInfo) {
            //创建弹道对象
            string strBPName = string.Empty;
            if (_nActionIdx < _trajEffectStartBindPointList.Count) {
                strBPName = _trajEffectStartBindPointList[_nActionIdx];
            }
            Transform trfmBind = this._csPlayerCtrl.ModelData.getBp(strBPName);
            GameObject objEffect = GameObject.Instantiate(_objEffectTraj, trfmBind.position, base.transform.rotation);
            if (objEffect != null) {
                // A kinematic rigidbody without gravity keeps physics from moving the projectile
                // while still letting the trigger collider report contacts.
                Rigidbody rigidbody = objEffect.AddComponent<Rigidbody>();
                rigidbody.useGravity = false;
                rigidbody.isKinematic = true;
                //弹道脚本
                TrajectoryAreaBehaviour trajArea = objEffect.AddComponent<TrajectoryAreaBehaviour>();
                trajArea.TfPlayer = base.transform;
                trajArea.TfStart = trfmBind;
                trajArea.DynSkillObj = _objSkillDyna;
                trajArea.fSpeed = this._trajSpeed;
                trajArea.eEffectiveStage = this._eEffectiveStage;
                // Uses +=, so the counting hook trajectoryEnd is attached to each projectile's
                // callback.
                trajArea.trajectoryEndCallBack += trajectoryEnd;
                //碰撞盒子
                BoxCollider boxCollider = objEffect.AddComponent<BoxCollider>();
                boxCollider.isTrigger = true;
                SkillDataItem objSkillData = _objSkillDyna.CfgData;
                ESKillTargetScopeType eTargetScopeType = objSkillData.eTargetScopeType;
                if (eTargetScopeType == ESKillTargetScopeType.eSingle) {
                    boxCollider.size = new Vector3(1f, 1f, 1f);
                    // Shifted half a unit back on local z, so a box of depth 1 spans z from -1 to
                    // 0 relative to the projectile.
                    boxCollider.center = new Vector3(0f, 0f, -0.5f);
                    Transform TrfmTarget = Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerTrfm(this._idTarget);
                    Model playerModel = TrfmTarget.GetComponent<BattlePlayerController>().ModelData;
                    // Falls back to the target's root transform when the hit bind point is not
                    // found.
                    Transform trfmHitTarget = playerModel.getBp(_hitEffectBindPoint);
                    if (trfmHitTarget == null) {
                        trfmHitTarget = TrfmTarget;
                    }

                    trajArea.eTargetType = ETrajTargetType.eFixed;
                    trajArea.TfTarget = trfmHitTarget;
                    trajArea.idTarget = _idTarget;
                } else {
                    // Area skills use a box as wide as the skill range that flies the fire
                    // distance with no fixed target.
                    float width = _objSkillDyna.CfgData.objRange.Width;
                    boxCollider.size = new Vector3(width, 1f, 1f);
                    boxCollider.center = new Vector3(0f, 0f, -0.5f);
                    trajArea.eTargetType = ETrajTargetType.eDyn;
                    trajArea.fFlightDis = _objSkillDyna.CfgData.objRange.getFireDistance();
                }
            }

            _curTrajectoryStartTimes += 1;
            // After the last shot only further shot invokes are cancelled; the scheduled
            // trajectoryRepeadActionEnd still plays the finish.
            if (_curTrajectoryStartTimes >= _trajectoryTimes) {
                trajectionAllEnd();
            }
        }
        private void trajectionAllEnd() { //终止重复弹道的开启
            // Leaves any scheduled trajectoryRepeadActionEnd in place.
            CancelInvoke("dealTrajectory");
        }
        /// <summary>
        /// 创建重复弹道结束
        /// </summary>
        /// <param name="skillInfo"></param>
        protected virtual void trajectoryEnd(SkillDynamicObject skillInfo) {
            // Virtual so subclasses can add handling; called by each projectile and by
            // dealTrajectory when the target has died.
            _curTrajectoryEndTimes += 1;
        }

        public override void Start() {
            base.Start();
        }

        public override void initSkillEffectObjects() {
            base.initSkillEffectObjects();

            // Without a preload manager all three prefabs stay null, and the cast and loop effects
            // are skipped.
            if (Singleton<Battle3DManager>.getInstance().preloadMgr != null) {
                _objEffectCast = Singleton<Battle3DManager>.getInstance().preloadMgr.getPreloadedEffect(_castEffectName);
                _objEffectTraj = Singleton<Battle3DManager>.getInstance().preloadMgr.getPreloadedEffect(_trajEffectName);
                _objEffectRepeatAction = Singleton<Battle3DManager>.getInstance().preloadMgr.getPreloadedEffect(_repeatEffectName);
            }
        }
        #endregion
    }
}
