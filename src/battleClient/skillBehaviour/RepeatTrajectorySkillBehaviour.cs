/*
 * Fires a configured number of projectiles at a single target or along the skill's range, moving
 * the skill through its stages with sendSkillNextStageReq (eStart, eCast, then eTrajectory).
 * onSkillStartEventHandle picks the target and shot count. onSkillCastStartEventHandle plays the
 * cast animation and spawns the cast effect. onSkillTrajStartEventHandle schedules
 * createTrajectory calls, and each call spawns one projectile. In repeat mode the animation loops,
 * eCast is requested at once and all shots run on a timer; otherwise each trajectory-start call
 * fires one shot until the animation event "10000" releases the rest. The shared shot counter
 * reaching the total calls skillEnd, which cancels pending shots and requests eTrajectory.
 */
using battleBaseDefine;
using battleClient.playerControl;
using battleServer.database;
using battleServer.skill;
using player;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Utils;
using battleServer.player;

namespace battleClient.skillBehaviour {
    public class RepeatTrajectorySkillBehaviour : SkillBehaviourBase {
        #region 变量定义
        #region 公有变量
        /// <summary>
        /// Animation ids to choose from at random for the cast; the chosen index also picks the
        /// projectile start bind point, so the two lists line up by index.
        /// </summary>
        public List<int> _animationList = null;
        /// <summary>
        /// Bind point names where projectiles spawn, indexed by _nActionIdx; an index past the end
        /// falls back to an empty name.
        /// </summary>
        public List<string> _trajEffectStartBindPointList = null;
        public ETrajTargetType _trajTargetType;
        /// <summary>
        /// Total projectiles per cast; rerolled on each start when IsRandom is set, and zero ends
        /// the trajectory stage at once.
        /// </summary>
        public int _trajectoryTimes;
        #endregion

        #region 保护变量
        /// <summary>
        /// Prefab templates filled by initSkillEffectObjects; _objCastEffect below holds the
        /// spawned cast instance.
        /// </summary>
        protected GameObject _objEffectTraj = null;
        protected GameObject _objEffectCast = null;
        protected int _idAnim = 0;
        /// <summary>
        /// Index of the chosen animation, reused to pick the projectile start bind point; stays 0
        /// when the animation list is empty.
        /// </summary>
        protected int _nActionIdx = 0;
        /// <summary>
        /// Projectiles created this cast; reaching _trajectoryTimes calls skillEnd.
        /// </summary>
        protected int _curTrajectoryStartTimes = 0;
        protected int _curTrajectoryEndTimes = 0;
        /// <summary>
        /// Set by the animation event "10000"; makes onSkillTrajStartEventHandle release all
        /// remaining shots and lets the "end" event return the player to idle.
        /// </summary>
        protected bool _isLastActionEvent = false;
        #endregion

        #region 私有变量
        /// <summary>
        /// Names looked up in the preload manager by initSkillEffectObjects.
        /// </summary>
        public string _castEffectName = string.Empty;
        public string _trajEffectName = string.Empty;
        public string _castEffectBindPoint = string.Empty;
        public string _hitEffectBindPoint = string.Empty;
        public float _trajSpeed = 15f;
        /// <summary>
        /// In repeat mode this also sets the looping cast effect's lifetime.
        /// </summary>
        public float _trajectoryInteval = 0.2f; //发射弹道的间隔时间

        private bool _bTrajectoryStage = false;
        /// <summary>
        /// Live cast effect instance; set to null by the AutoDestroy callback, skillEnd or an
        /// interrupt, so later checks see it gone.
        /// </summary>
        private GameObject _objCastEffect = null;

        public bool IsRandom;
        /// <summary>
        /// Passed to System.Random.Next as inclusive minimum and exclusive maximum: {2, 5} yields
        /// 2, 3 or 4 shots.
        /// </summary>
        public int[] RandomRange;

        private readonly System.Random _rnd = new System.Random();

        /// <summary>
        /// Selects the looping mode, where eCast is requested at once and every shot fires on a
        /// timer instead of waiting for animation events.
        /// </summary>
        public bool _isRepeatAction;
        #endregion

        #endregion

        #region 继承方法
        /// <summary>
        /// Single-target skills need a target within the fire distance; with none, the skill object
        /// is reset and no stage request goes out.
        /// </summary>
        public override void onSkillStartEventHandle(SkillDynamicObject skillInfo) {
            this._objSkillDyna = skillInfo;
            SkillDataItem skillData = skillInfo.CfgData;

            ESKillTargetScopeType eTargetScopeType = skillData.eTargetScopeType;
            if (eTargetScopeType == ESKillTargetScopeType.eSingle) {
                ETargetSelectType eTargetType = skillData.eStartTargetType;
                _idTarget = this._csPlayerCtrl.getNearestTargetPlayer(eTargetType, EBattlePlayerType.eNone, skillData.objRange.getFireDistance());
                if (_idTarget == 0) {
                    _objSkillDyna.reset();
                    return;
                }
            }
            // Per-cast state is reset before the start request because the same component handles
            // every cast.
            _objCastEffect = null;
            this._bTrajectoryStage = true;
            _curTrajectoryStartTimes = 0;
            _curTrajectoryEndTimes = 0;
            _isLastActionEvent = false;

            // The count is rolled once per cast, before any shot is scheduled.
            if (IsRandom) {
                _trajectoryTimes = _rnd.Next(RandomRange[0], RandomRange[1]);
            }
            
            this.sendSkillNextStageReq(skillInfo, ESkillStage.eStart);
        }

        /// <summary>
        /// Picks the cast animation and turns to face the target. It then either loops the
        /// animation and requests eCast at once, or plays it once and lets its events advance the
        /// stage.
        /// </summary>
        public override void onSkillCastStartEventHandle(SkillDynamicObject skillInfo) {
            _idAnim = (int)EHeroState.eSkillCast5;
            _nActionIdx = 0;

            if (_animationList != null && _animationList.Count > 0) {
                // The int overload of Random.Range excludes the maximum, so a list of 3 gives
                // index 0, 1 or 2.
                _nActionIdx = UnityEngine.Random.Range(0, _animationList.Count);
                _idAnim = _animationList[_nActionIdx];
            }

            Transform TFTarget = Utils.Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerTrfm(_idTarget);
            _csPlayerCtrl.LookAt(TFTarget);

            Model ModelData = _csPlayerCtrl.ModelData;
            _csPlayerCtrl.ActionState = EBattlePlayerActionState.eSkilling;

            if (_isRepeatAction) {
                ModelData.playAnimation(_idAnim, WrapMode.Loop, 1f, 0.3f);
                this.sendSkillNextStageReq(_objSkillDyna, ESkillStage.eCast);
            } else {
                ModelData.playAnimationsAndReset(new int[] { _idAnim }, 0, 0.3f);
                //动画事件
                List<ModelAnimationEventData> events = ModelData.getAnimEvents(_idAnim);
                if (events.Count == 0) {
                    // Uses the generic attack animation's events when the chosen animation has
                    // none, so the stage can still advance.
                    events = ModelData.getAnimEvents((int)EActionDefine.Attack);
                }
                StartCoroutine("animationEventHandle", events);
            }

            SkillBehaviourBase.playerSoundEffect(base.gameObject, _strActionSoundList, skillInfo.UUID, _fActionSoundDelay); ;

            Transform trfmBind = _csPlayerCtrl.ModelData.getBp(_castEffectBindPoint);
            if (_objEffectCast != null) {
                GameObject objEffect = GameObject.Instantiate(_objEffectCast, trfmBind.position, _csPlayerCtrl.transform.rotation);
                _objCastEffect = objEffect;
                if (objEffect != null) {
                    float fDuration = 2f;
                    if (_isRepeatAction) {
                        // Repeat mode keeps the cast effect for the whole shot sequence, e.g. 5
                        // shots × 0.2 s = 1 s; otherwise it lives 2 s.
                        fDuration = _trajectoryTimes * _trajectoryInteval;
                    }
                    AutoDestroy autoDestroy = objEffect.AddComponent<AutoDestroy>();
                    autoDestroy.Duration = fDuration;
                    // Sets _objCastEffect to null when AutoDestroy removes the effect, so skillEnd
                    // and interrupts skip an object that is already gone.
                    autoDestroy.onDestroyEvent += OnEffectDestoryEvent;
                }
            }
        }

        private void OnEffectDestoryEvent() {
            _objCastEffect = null;
        }


        /// <summary>
        /// Waits the gap between consecutive event times, so events are expected in rising fTime
        /// order; events at 0.3 s and 0.8 s wait 0.3 s, then 0.5 s.
        /// </summary>
        public IEnumerator animationEventHandle(List<ModelAnimationEventData> events) {
            if (events != null) {
                float fTime = 0f;
                foreach (ModelAnimationEventData data in events) {
                    yield return new WaitForSeconds(data.fTime - fTime);
                    fTime = data.fTime;

                    // The event "10000" marks the final attack action and requests eCast.
                    if (data.strEventName == "10000") {
                        _isLastActionEvent = true;
                        sendSkillNextStageReq(_objSkillDyna, ESkillStage.eCast);
                    } else if (data.strEventName == "end") {
                        if (_isRepeatAction) {
                            yield return null;
                        }
                        // The player goes back to idle only after the final-action marker has
                        // fired.
                        if (_isLastActionEvent) {
                            _csPlayerCtrl.ActionState = EBattlePlayerActionState.eIdle;
                        }
                    }
                }
            }
        }


        #region 调速函数
        private void timeScaleTest() {
            // Restores normal game speed.
            UnityEngine.Time.timeScale = 1f;
        }
        #endregion
        /// <summary>
        /// Called at each trajectory-stage start; repeat mode schedules every shot at i × interval,
        /// e.g. 3 shots at 0.2 s fire at 0, 0.2 and 0.4 s.
        /// </summary>
        public override void onSkillTrajStartEventHandle(SkillDynamicObject skillInfo) {
            if (_trajectoryTimes == 0) {
                skillEnd();
                return;
            }
            if (_isRepeatAction) {
                for (int i = 0; i < this._trajectoryTimes; i++) {
                    Invoke("createTrajectory", this._trajectoryInteval * i);
                }
            } else if (_isLastActionEvent) {//最后的攻击动作。按照剩余的弹道来
                // Shots still owed, e.g. 5 total with 2 already fired schedules 3 more.
                int left = _trajectoryTimes - _curTrajectoryStartTimes;
                for (int i = 0; i < left; i++) {
                    Invoke("createTrajectory", this._trajectoryInteval * i);    
                }
            } else {
                // Before the final-action marker, each call fires exactly one shot.
                createTrajectory();
            }
        }
        /// <summary>
        /// 创建子弹
        /// </summary>
        protected void createTrajectory() {
            SkillDataItem skillData = _objSkillDyna.CfgData;
            ESKillTargetScopeType eTargetScopeType = skillData.eTargetScopeType;
            // A single-target shot needs a living target; a missing or dead one ends the skill,
            // which also cancels pending shots.
            if (eTargetScopeType == ESKillTargetScopeType.eSingle) {
                PlayerDataBase dataPlayer = Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(_idTarget);
                if (dataPlayer == null || dataPlayer.isDead()) {
                    skillEnd();
                    return;
                }
            }
           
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
                // Assigned with =, replacing any earlier callback; the hook in this class is
                // empty.
                trajArea.trajectoryEndCallBack = trajectoryEnd;
                //碰撞盒子
                BoxCollider boxCollider = objEffect.AddComponent<BoxCollider>();
                boxCollider.isTrigger = true;
                ESKillTargetScopeType eTargetScopeType2 = skillData.eTargetScopeType;
				if (eTargetScopeType2 == ESKillTargetScopeType.eSingle) {
					boxCollider.size = new Vector3(1f, 1f, 1f);
					// Shifted half a unit back on local z, so a box of depth 1 spans z from -1 to
					// 0 relative to the projectile.
					boxCollider.center = new Vector3(0f, 0f, -0.5f);
					Transform TrfmTarget = Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerTrfm(this._idTarget);
					Model playerModel = TrfmTarget.GetComponent<BattlePlayerController>().ModelData;
					Transform trfmHitTarget = TrfmTarget;
					if (playerModel != null) {
						// Aims at the target's hit bind point, falling back to the target's root
						// transform when the model or bind point is missing.
						trfmHitTarget = playerModel.getBp(_hitEffectBindPoint);
					}
					if (trfmHitTarget == null) {
						trfmHitTarget = TrfmTarget;
					}

					trajArea.eTargetType = ETrajTargetType.eFixed;
					trajArea.TfTarget = trfmHitTarget;
					trajArea.idTarget = _idTarget;
				} else {
					float width = _objSkillDyna.CfgData.objRange.Width;
					// Area skills use a box as wide as the skill range that flies the fire
					// distance with no fixed target.
					boxCollider.size = new Vector3(width, 1f, 1f);
					boxCollider.center = new Vector3(0f, 0f, -0.5f);
					trajArea.eTargetType = ETrajTargetType.eDyn;
					trajArea.fFlightDis = _objSkillDyna.CfgData.objRange.getFireDistance();
				}
            }

            _curTrajectoryStartTimes += 1;
            // The last shot ends the skill; >= also covers a count already past the total.
            if (_curTrajectoryStartTimes >= _trajectoryTimes) {
                skillEnd();
            }
        }

        /// <summary>
        /// Cancels pending shots and requests eTrajectory; in repeat mode it also returns the
        /// player to standby and removes the looping cast effect.
        /// </summary>
        private void skillEnd() {
            CancelInvoke("createTrajectory");
            this.sendSkillNextStageReq(_objSkillDyna, ESkillStage.eTrajectory);
            if (_isRepeatAction) {
				_csPlayerCtrl.standby(true);
                if (_objCastEffect != null) {
                    GameObject.Destroy(_objCastEffect);
                    _objCastEffect = null;
                }
            }
        }

        /// <summary>
        /// Passed to each projectile as trajectoryEndCallBack; empty here so subclasses can react.
        /// </summary>
        protected virtual void trajectoryEnd(SkillDynamicObject skillInfo) {

        }

        public override void onSkillInterruptedEventHandle(int uuidSkill) {
            base.onSkillInterruptedEventHandle(uuidSkill);
            // Only the repeat-mode cast effect is removed here; the one-shot effect is left to its
            // AutoDestroy timer.
            if (_isRepeatAction && _objCastEffect != null) {
                GameObject.Destroy(_objCastEffect);
                _objCastEffect = null;
            }
        }

        public override void onSkillHitTarget(int idTarget) {
            base.onSkillHitTarget(idTarget);
            // When camera shake is configured, each hit raises CAMERA_SHAKE with the configured
            // amount and duration.
            if (_bCameraShake) {
                BattleEventArgs battleEvent = BattleEventArgs.GetOne();
                battleEvent.pos1 = _v3ShakeAmount;
                battleEvent.fData1 = _fShakeTime;
                BattleEventsManager.CallEvent(BattleEventID.CAMERA_SHAKE, battleEvent, false);
            }
        }
        public override void Start() {
            base.Start();
        }

        public override void initSkillEffectObjects() {
            base.initSkillEffectObjects();

            // Without a preload manager the prefabs stay null, and the cast effect is skipped.
            if (Singleton<Battle3DManager>.getInstance().preloadMgr != null) {
                _objEffectCast = Singleton<Battle3DManager>.getInstance().preloadMgr.getPreloadedEffect(_castEffectName);
                _objEffectTraj = Singleton<Battle3DManager>.getInstance().preloadMgr.getPreloadedEffect(_trajEffectName);
            }
        }
        #endregion
    }
}
