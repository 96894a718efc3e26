/*
 * Client side of a projectile skill. On start, a single-target skill keeps its current target or
 * picks the nearest one again if the current target is dead, out of view or out of range. It
 * aborts only when no target is found, the skill is not a normal attack, and the config requires a
 * target. Cast start plays a random animation, spawns a cast effect, and starts a coroutine that
 * sends the cast-stage request at the animation point set by _eTrajEffectStartTime. Trajectory
 * start reuses the single projectile object made in initSkillEffectObjects. It places the object
 * at a bind point, ensures it has a kinematic Rigidbody, a trigger BoxCollider and a
 * TrajectoryAreaBehaviour, then sets it to chase a fixed target or fly a set distance. When the
 * flight ends, trajectoryEnd hides the object rather than destroying it, and OnDestroy destroys it
 * together with this behaviour.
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
    public class TrajectorySkillBehaviour : SkillBehaviourBase
    {
        /// <summary>
        /// Filled in initSkillEffectObjects with up to two cast prefabs, in order, skipping nulls.
        /// The cast picks the entry matching the animation index, or entry 0 when that index is too
        /// large.
        /// </summary>
        protected List<GameObject> _castEffects = new List<GameObject>();
        public List<int> _animationList;
        // 施法特效
        public string _castEffectName = string.Empty;
        public string _castEffectName2 = string.Empty;
        // 飞行特效
        public string _trajEffectName = string.Empty;
        // 施法开始特效播放时间
        public ETrajEffectStartTime _eTrajEffectStartTime = ETrajEffectStartTime.eAnimKeyFrame;
        // 施法特效绑点
        public string _castEffectBindPoint = string.Empty;
        /// <summary>
        /// Indexed by _nActionIdx; an index past the end falls back to an empty bind-point name.
        /// </summary>
        public List<string> _trajEffectStartBindPointList;
        // 弹道命中绑点
        public string _hitEffectBindPoint = string.Empty;
        // 弹道速度
        public float _trajSpeed = 15.0f;
        // 弹道范围(目前针对:飞溅型，群体目标)
        public ETrajTargetType _trajTargetType;
        //------------------------
        protected GameObject _objEffectTraj;
        // 施法用的特效
        protected GameObject _objEffectCast;
        protected GameObject _objEffectCast2;
        // 动作ID
        protected int _idAnim = 0;
        /// <summary>
        /// Index of the chosen animation. Both the cast-effect choice and the projectile's start
        /// bind point follow it.
        /// </summary>
        protected int _nActionIdx = 0;
        private Quaternion _dynTrajectionRotation;

        #region ISkillBehaviour
        public override void onSkillStartEventHandle(SkillDynamicObject skillInfo)
        {
            //->检查技能释放的选择方式
            _objSkillDyna = skillInfo;
            SkillDataItem cfgDatas = skillInfo.CfgData;
            ESKillTargetScopeType eTargetScopType = cfgDatas.eTargetScopeType;
            float fRange = cfgDatas.objRange.getFireDistance();

            if (eTargetScopType == ESKillTargetScopeType.eSingle) // 如果这个技能是单体技能，则检查是否要重置目标，判断是否可以释放
            {
                // A target that has player data and is dead gets replaced. Otherwise, including
                // when no player data is found, the target is kept only if its transform exists
                // and it is within fire range.
                if (_idTarget != 0)
                {
                    ETargetSelectType eTargetType = cfgDatas.eStartTargetType;
                    battleServer.player.PlayerDataBase player = Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(_idTarget);
                    if(null != player && player.isDead())
                    {
                        _idTarget = _csPlayerCtrl.getNearestTargetPlayer(eTargetType, EBattlePlayerType.eNone, fRange);
                    }
                    else
                    {
                        // 当前的目标已经不可用的后续操做
                        // 检查位置，目标同一目标是否已经超出技能范围
                        Transform trfmTarget = Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerTrfm(_idTarget);
                        if (null == trfmTarget)
                        {
                            // 重设目标, 目标已经离开视野了
                            _idTarget = _csPlayerCtrl.getNearestTargetPlayer(eTargetType, EBattlePlayerType.eNone, fRange);
                        }
                        else
                        {
                            Vector3 v3Target = trfmTarget.position;
                            float fDist = Vector3.Distance(_csPlayerCtrl.transform.position, v3Target);
                            // For example, with a fire distance of 10, a target 12 units away
                            // triggers a new nearest-target search within 10.
                            if (fDist > fRange)
                            {
                                // 重设目标,距离超出技能施法距离
                                _idTarget = _csPlayerCtrl.getNearestTargetPlayer(eTargetType, EBattlePlayerType.eNone, fRange);
                            }
                        }
                    }
                }
                else
                {
                    ETargetSelectType eTargetType = cfgDatas.eStartTargetType;
                    // 选取目标
                    _idTarget = _csPlayerCtrl.getNearestTargetPlayer(eTargetType, EBattlePlayerType.eNone, fRange);
                }
                // 选取目标后检查,注意判断是否是普通攻击,普攻不管怎么样都可以放
                if (_idTarget == 0 && !_objSkillDyna.isNormalAtkSkill() && cfgDatas.iGoalNeed == (int)ETargetNeed.NEED) // 目标选取失败，中断技能
                {
                    // Aborts by resetting the skill object without raising any event. Area-scope
                    // skills never reach this check.
                    _objSkillDyna.reset();
                    return;
                }
            }

            // Area-scope skills reach this request with no target checks at all.
            sendSkillNextStageReq(skillInfo, ESkillStage.eStart);
        }

        public override void onSkillCastStartEventHandle(SkillDynamicObject skillInfo)
        {
            // Used when _animationList is null or empty; otherwise a random entry from the list
            // replaces it.
            _idAnim = (int)EHeroState.eSkillCast5;
            _nActionIdx = 0;
            if (_animationList != null && _animationList.Count > 0)
            {
                _nActionIdx = Random.Range(0, _animationList.Count);
                _idAnim = _animationList[_nActionIdx];
            }

            // With no target (id 0), the caster keeps its current facing.
            if (_idTarget > 0)
            {
                Transform trfmTarget = Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerTrfm(_idTarget);
                _csPlayerCtrl.LookAt(trfmTarget);
            }

            // 选择出手动作动画
            Model playerModel = _csPlayerCtrl.ModelData;
            _csPlayerCtrl.ActionState = EBattlePlayerActionState.eSkilling;
            playerModel.playAnimationsAndReset(new int[] { _idAnim }, 0, 0.3f);

            // 添加动画帧事件
            List<ModelAnimationEventData> eventsList = playerModel.getAnimEvents(_idAnim);
            if (eventsList.Count == 0)
            {
                eventsList = playerModel.getAnimEvents((int)EActionDefine.Attack);
            }

            StartCoroutine("animationEventHandle", eventsList);
            playerSoundEffect(gameObject, _strActionSoundList, skillInfo.UUID, _fActionSoundDelay);

            //播施法特效
            Transform trfmBindPoint = _csPlayerCtrl.ModelData.getBp(_castEffectBindPoint);
            // For example, with two cast effects and _nActionIdx 2, the first effect is used.
            if (_castEffects.Count > 0)
            {
                //select which effect to use
                int nEffectIdx = 0;
                if (_nActionIdx < _castEffects.Count)
                {
                    nEffectIdx = _nActionIdx;
                }

                GameObject objEffectCast = _castEffects[nEffectIdx];
                if (null != objEffectCast)
                {
                    // The cast effect is not parented, so it stays where it was spawned even if
                    // the caster moves, and it is removed after a fixed 2 seconds.
                    GameObject objSkillEffect = Instantiate(objEffectCast, trfmBindPoint.position, _csPlayerCtrl.transform.rotation);

                    if (null != objSkillEffect)
                    {
                        AutoDestroy adDestroy = objSkillEffect.AddComponent<AutoDestroy>();
                        adDestroy.Duration = 2.0f;
                    }
                }
            }

            skillInfo.CastRotation = _csPlayerCtrl.transform.rotation;
        }

        /// <summary>
        /// Each wait is the gap since the previous event's fTime, and the gap is not clamped here.
        /// "10000", "end" and "start" each request the cast stage only when _eTrajEffectStartTime
        /// names that point, so an animation that fires each event once sends one request. "end"
        /// also returns the caster to idle.
        /// </summary>
        public IEnumerator animationEventHandle(List<ModelAnimationEventData> events)
        {
            if (null != events)
            {
                float fTime = 0.0f;

                foreach (ModelAnimationEventData data in events)
                {
                    yield return new WaitForSeconds(data.fTime - fTime);
                    fTime = data.fTime;

                    if(data.strEventName == "10000")
                    {
                        _eActionStage = ECastActionStage.eBackSwing;
                        if (_eTrajEffectStartTime == ETrajEffectStartTime.eAnimKeyFrame)
                        {
                            // 命中通知
                            sendSkillNextStageReq(_objSkillDyna, ESkillStage.eCast);
                        }
                    }
                    else if(data.strEventName == "end")
                    {
                        _eActionStage = ECastActionStage.eNone;
                        _csPlayerCtrl.ActionState = EBattlePlayerActionState.eIdle;
                        if (_eTrajEffectStartTime == ETrajEffectStartTime.eAnimEnd)
                        {
                            sendSkillNextStageReq(_objSkillDyna, ESkillStage.eCast);
                        }
                    }
                    else if (data.strEventName == "start")
                    {
                        _eActionStage = ECastActionStage.eFrontSwing;

                        if (_eTrajEffectStartTime == ETrajEffectStartTime.eAnimStart)
                        {
                            sendSkillNextStageReq(_objSkillDyna, ESkillStage.eCast);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The bind point follows the animation index chosen at cast start, so each animation can
        /// launch from a different bone.
        /// </summary>
        public override void onSkillTrajStartEventHandle(SkillDynamicObject skillInfo)
        {
            string strBindPoint = string.Empty;
            if (_nActionIdx < _trajEffectStartBindPointList.Count)
            {
                strBindPoint = _trajEffectStartBindPointList[_nActionIdx];
            }

            Transform trfmBindPoint = _csPlayerCtrl.ModelData.getBp(strBindPoint);

            //处理弹道
            GameObject objTrajEffect = _objEffectTraj;
            // After initSkillEffectObjects, _objEffectTraj is never null because a placeholder is
            // created, so this return only matters if that method has not run.
            if (null == objTrajEffect)
            {
                return;
            }

            objTrajEffect.transform.position = trfmBindPoint.position;
            objTrajEffect.transform.rotation = trfmBindPoint.rotation;
            UtilTools.ReplayEffect(objTrajEffect.transform);
            Rigidbody rb = objTrajEffect.GetComponent<Rigidbody>();
            if (null == rb)
            {
                rb = objTrajEffect.AddComponent<Rigidbody>();
            }

            rb.useGravity = false;
            // With gravity off and isKinematic set, physics does not move the body; the trigger
            // collider can still report hits while the transform is moved directly.
            rb.isKinematic = true;

            //减少内存消耗，再次复用，可以基本不分配
            bool bFirstInstant = false;
            // A TrajectoryAreaBehaviour already on the object means it has flown before.
            // bFirstInstant is then set true, and ReStart is called once setup is done.
            TrajectoryAreaBehaviour trajArea = objTrajEffect.GetComponent<TrajectoryAreaBehaviour>();
            if (trajArea == null)
            {
                trajArea = objTrajEffect.AddComponent<TrajectoryAreaBehaviour>();
            }
            else
            {
                bFirstInstant = true;
            }

            trajArea.TfPlayer = this.transform;
            trajArea.TfStart = trfmBindPoint;
            trajArea.DynSkillObj = _objSkillDyna;
            trajArea.fSpeed = _trajSpeed;
            trajArea.eEffectiveStage = _eEffectiveStage;
            trajArea.trajectoryEndCallBack += this.trajectoryEnd;
            trajArea.bDestroySelfWhenHitTarget = false;
            BoxCollider trajCollider = objTrajEffect.GetComponent<BoxCollider>();
            if (null == trajCollider)
            {
                trajCollider = objTrajEffect.AddComponent<BoxCollider>();
            }

            trajCollider.isTrigger = true;

            // 选取目标
            SkillDataItem cfgDatas = _objSkillDyna.CfgData;
            ESKillTargetScopeType eTargetScopType = cfgDatas.eTargetScopeType;
            if (eTargetScopType == ESKillTargetScopeType.eSingle)
            {
                // 目标类型为单体，不需要设置自动销毁，普通攻击只检测一个目标
                trajCollider.size = new Vector3(1.0f, 1.0f, 1.0f);
                trajCollider.center = new Vector3(0.0f, 0.0f, -0.5f);

                Transform trfmTarget = Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerTrfm(_idTarget);
                BattlePlayerController csPlayerCtrl = Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getBattlePlayerController(_idTarget);
                if (null != trfmTarget && null != csPlayerCtrl)
                {
                    Model model = csPlayerCtrl.ModelData;
                    Transform trfmTargetBindPont = trfmTarget;
                    if (model != null)
                    {
                        // Falls back to the target's root transform when the hit bind point is not
                        // found on its model.
                        trfmTargetBindPont = model.getBp(_hitEffectBindPoint) ?? trfmTarget;
                    }

                    trajArea.eTargetType = ETrajTargetType.eFixed;
                    trajArea.TfTarget = trfmTargetBindPont;
                    trajArea.idTarget = _idTarget;
                }
                else
                {
                    // 如果已经没有目标存在了，则保持原有的方向继续朝原有的方向飞去
                    trajArea.fFlightDis = _objSkillDyna.CfgData.objRange.getFireDistance();
                    // With the target gone, the projectile flies the skill's fire distance instead
                    // of chasing anything.
                    trajArea.eTargetType = ETrajTargetType.eOneDyn;
                }
            }
            else
            {
                //目标类型为目标区域范围内类型，则需要自动销毁和触发逻辑
                float fWidth = _objSkillDyna.CfgData.objRange.Width;
                // The configured width sets the box's x size; for example, a width of 3 gives a
                // 3x1x1 box that can hit several players side by side.
                trajCollider.size = new Vector3(fWidth, 1.0f, 1.0f);
                trajCollider.center = new Vector3(0.0f, 0.0f, -0.5f);
                trajArea.eTargetType = ETrajTargetType.eDyn;
                trajArea.fFlightDis = _objSkillDyna.CfgData.objRange.getFireDistance();
                _dynTrajectionRotation = _csPlayerCtrl.transform.rotation;
            }

            if (bFirstInstant)
            {
                // Only a reused object is restarted, because a newly added component has not run
                // before.
                trajArea.ReStart();
            }


            // 后续处理，需要进入下一个技能阶段
            sendSkillNextStageReq(skillInfo, ESkillStage.eTrajectory);
        }

        /// <summary>
        /// After base handling, shakes the camera with the configured amount and duration if
        /// _bCameraShake is set.
        /// </summary>
        public override void onSkillHitTarget(int idTarget)
        {
            base.onSkillHitTarget(idTarget);

            // 设置摄像机震动
            if (_bCameraShake)
            {
                BattleEventArgs bEventArgs = BattleEventArgs.GetOne();
                bEventArgs.pos1 = _v3ShakeAmount;
                bEventArgs.fData1 = _fShakeTime;
                BattleEventsManager.CallEvent(BattleEventID.CAMERA_SHAKE, bEventArgs);
            }
        }

        /// <summary>
        /// Hides the shared projectile so the next cast can reuse it without a new instantiation.
        /// </summary>
        protected virtual void trajectoryEnd(SkillDynamicObject skillInfo)
        {
            if (null != _objEffectTraj)
            {
                _objEffectTraj.SetActive(false);
            }
        }

        public override void onSkillEndEventHandle(SkillDynamicObject skillInfo)
        {

        }

        #endregion

        public override void Start()
        {
            base.Start();
        }

        public void OnDestroy()
        {
            if (null != _objEffectTraj)
            {
                Destroy(_objEffectTraj);
            }
        }

        /// <summary>
        /// Cast prefabs go into _castEffects in the order _castEffectName, then _castEffectName2,
        /// which is what makes the list index match the animation index.
        /// </summary>
        public override void initSkillEffectObjects()
        {
            base.initSkillEffectObjects();
            if (null != Singleton<Battle3DManager>.getInstance().preloadMgr)
            {
                // 施法用效果
                if (!_castEffectName.Equals(string.Empty))
                {
                    _objEffectCast = Singleton<Battle3DManager>.getInstance().preloadMgr.getPreloadedEffect(_castEffectName);
                    if (null != _objEffectCast)
                        _castEffects.Add(_objEffectCast);
                }

                if (!_castEffectName2.Equals(string.Empty))
                {
                    _objEffectCast2 = Singleton<Battle3DManager>.getInstance().preloadMgr.getPreloadedEffect(_castEffectName2);
                    if (null != _objEffectCast2)
                        _castEffects.Add(_objEffectCast2);
                }

                GameObject objEffectTraj = Singleton<Battle3DManager>.getInstance().preloadMgr.getPreloadedEffect(_trajEffectName);
                if (null != objEffectTraj)
                {
                    // A single projectile instance is made per behaviour, put on the "Bullets"
                    // layer, and kept inactive until a trajectory stage uses it.
                    _objEffectTraj = Instantiate(objEffectTraj);
                    UtilTools.SetLayerRecursive(_objEffectTraj, LayerMask.NameToLayer("Bullets"));
                    _objEffectTraj.SetActive(false);
                }
            }

            // With no preload manager or no loaded prefab, an empty placeholder object keeps later
            // code from handling a null projectile.
            if(null == _objEffectTraj)
            {
                _objEffectTraj = new GameObject(_trajEffectName + ", " + _idSkillType.ToString());
            }
        }
    }
}
