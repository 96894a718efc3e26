/*
 * Casts a skill that fires several projectiles fanned across the skill's sector angle.
 * onSkillStartEventHandle requests the start stage at once with no target check.
 * onSkillCastStartEventHandle picks a random animation and keeps its index in _nActionIdx, plays
 * it, drives the stages through animationEventHandle, spawns a copy of the cast effect and records
 * the cast rotation. onSkillTrajStartEventHandle uses _nActionIdx to find the launch bind point,
 * creates _trajCount projectiles through createTrajEffect, then requests the trajectory stage.
 * Each projectile carries a TrajectoryAreaBehaviour that shares _objSkillDyna and reports its end
 * to trajectoryEnd.
 */
using battleBaseDefine;
using battleServer.database;
using battleServer.skill;
using UnityEngine;
using System.Collections;
using Utils;
using System.Collections.Generic;
using System;
using battleServer.player;
using player;

namespace battleClient.skillBehaviour
{
    /// <summary>
    /// 多路弹道技能
    /// </summary>
    public class MultiTrajectorySkillBehaviour : SkillBehaviourBase
    {
        //施法特效
        public string _castEffectName = string.Empty;
        public string _castEffectBindPoint = string.Empty;

        //弹道
        public string _trajEffectName = string.Empty;
        public string _hitEffectBindPoint = string.Empty;
        public ETrajTargetType _trajTargetType = ETrajTargetType.eDyn;
        public float _trajSpeed = 15f;
        /// <summary>
        /// Number of projectiles; onSkillTrajStartEventHandle splits the sector angle by this
        /// count.
        /// </summary>
        public int _trajCount = 1;
        /// <summary>
        /// Size and center given to every projectile's trigger box, whatever the skill's target
        /// scope.
        /// </summary>
        public Vector3 _v3ColliderSize = new Vector3(0.5f, 0.5f, 0.5f);
        public Vector3 _v3ColliderCenter = new Vector3(0f, 0f, -0.4f);

        public List<int> _animationList;        //技能动作列表
        /// <summary>
        /// Launch bind point for each animation, indexed by _nActionIdx; an index past the end uses
        /// an empty name.
        /// </summary>
        public List<string> _trajEffectStartBindPointList;
        /// <summary>
        /// Passed unchanged to each projectile's TrajectoryAreaBehaviour.
        /// </summary>
        public float _fDelayTime;

        /// <summary>
        /// Preloaded template, or an empty placeholder; each projectile is a copy of it.
        /// </summary>
        protected GameObject _objEffectTraj;
        /// <summary>
        /// Preloaded template copied on each cast; when null, no cast effect is shown.
        /// </summary>
        protected GameObject _objEffectCast;
        protected int _idAnim;
        protected int _nActionIdx;
        /// <summary>
        /// Degrees between neighbouring projectiles, recomputed at each trajectory start.
        /// </summary>
        private float _trajAngleInterval;

        public override void onSkillStartEventHandle(SkillDynamicObject skillInfo)
        {
            _objSkillDyna = skillInfo;

            sendSkillNextStageReq(skillInfo, ESkillStage.eStart);
        }

        public override void onSkillCastStartEventHandle(SkillDynamicObject skillInfo)
        {
            _idAnim = (int)EHeroState.eSkillCast5;
            _nActionIdx = 0;

            if (_animationList != null && _animationList.Count > 0)
            {
                _nActionIdx = UnityEngine.Random.Range(0, _animationList.Count);
                _idAnim = _animationList[_nActionIdx];
            }

            Model pModel = _csPlayerCtrl.ModelData;
            _csPlayerCtrl.ActionState = EBattlePlayerActionState.eSkilling;

            pModel.playAnimationsAndReset(new int[] { _idAnim }, 0, 0.3f);

            List<ModelAnimationEventData> acts = pModel.getAnimEvents(_idAnim);
            if (acts.Count == 0)
            {
                acts = pModel.getAnimEvents((int)EActionDefine.Attack);
            }
            StartCoroutine("animationEventHandle", acts);

            // 播放施法音效
            SkillBehaviourBase.playerSoundEffect(this.gameObject, _strActionSoundList, skillInfo.UUID, _fActionSoundDelay);

            // 施法特效
            Transform trfmCastEffectStartBP = _csPlayerCtrl.ModelData.getBp(_castEffectBindPoint);
            if (_objEffectCast != null)
            {
                // Each cast makes a new copy at the bind point, turned like the player, and
                // AutoDestroy removes it after 2 seconds.
                GameObject objCastEffect = GameObject.Instantiate(_objEffectCast, trfmCastEffectStartBP.position, _csPlayerCtrl.transform.rotation);
                if (objCastEffect != null)
                {
                    Utils.AutoDestroy autoDestroy = objCastEffect.AddComponent<AutoDestroy>();
                    autoDestroy.Duration = 2.0f;
                }
            }

            skillInfo.CastRotation = _csPlayerCtrl.transform.rotation;
        }

        public IEnumerator animationEventHandle(List<ModelAnimationEventData> events)
        {
            if (events != null)
            {
                float fTime = 0;
                foreach (var v in events)
                {
                    // Event times are measured from the animation start, so each wait is the gap
                    // since the previous event.
                    yield return new WaitForSeconds(v.fTime - fTime);
                    fTime = v.fTime;

                    // 关键帧
                    if (v.strEventName == "10000")
                    {
                        // Only the cast stage is requested at the key frame; projectiles are
                        // spawned later, in onSkillTrajStartEventHandle.
                        sendSkillNextStageReq(_objSkillDyna, ESkillStage.eCast);
                        _eActionStage = ECastActionStage.eBackSwing;
                    }
                    else if (v.strEventName == "end")
                    {
                        _eActionStage = ECastActionStage.eNone;
                        _csPlayerCtrl.ActionState = EBattlePlayerActionState.eIdle;
                    }
                    else if (v.strEventName == "start")
                    {
                        _eActionStage = ECastActionStage.eFrontSwing;
                    }
                }
            }
        }

        /// <summary>
        /// eulerAngles receives a direction vector: the player's forward rotated about the vertical
        /// axis.
        /// </summary>
        private void createTrajEffect(Transform tfInit, ref Vector3 eulerAngles)
        {
            //弹道特效
            GameObject objTrajEffect = GameObject.Instantiate(_objEffectTraj, tfInit.position, this.transform.rotation);
            if (objTrajEffect == null)
            {
                return;
            }

            //弹道方向
            Rigidbody rigidBody = objTrajEffect.AddComponent<Rigidbody>();
            rigidBody.useGravity = false;
            rigidBody.isKinematic = true;

            TrajectoryAreaBehaviour trajAreaBehaviour = objTrajEffect.AddComponent<TrajectoryAreaBehaviour>();
            trajAreaBehaviour.TfPlayer = this.transform;
            UtilTools.SetLayerRecursive(trajAreaBehaviour.gameObject, (int)ELayerDefine.eSkillMeetObj);

            trajAreaBehaviour.TfStart = tfInit;
            trajAreaBehaviour.DynSkillObj = _objSkillDyna;
            trajAreaBehaviour.fSpeed = _trajSpeed;
            trajAreaBehaviour.eEffectiveStage = _eEffectiveStage;
            // trajectoryEnd is subscribed on every projectile, so it can run once per projectile.
            trajAreaBehaviour.trajectoryEndCallBack += trajectoryEnd;
            trajAreaBehaviour.eTargetType = _trajTargetType;
            trajAreaBehaviour.fFlightDis = _objSkillDyna.CfgData.objRange.getFireDistance();
            trajAreaBehaviour._v3FlyEulerAngle = eulerAngles;
            trajAreaBehaviour._fDelayTime = _fDelayTime;

            BoxCollider collider = objTrajEffect.AddComponent<BoxCollider>();
            collider.isTrigger = true;

            SkillDataItem data = _objSkillDyna.CfgData;
            ESKillTargetScopeType targetType = data.eTargetScopeType;

            {
                collider.size = _v3ColliderSize;
                collider.center = _v3ColliderCenter;
            }
        }

        public override void onSkillTrajStartEventHandle(SkillDynamicObject skillInfo)
        {
            string trajBindpointStart = string.Empty;
            if (_nActionIdx < _trajEffectStartBindPointList.Count)
            {
                trajBindpointStart = _trajEffectStartBindPointList[_nActionIdx];
            }
            Transform trajBpStart = _csPlayerCtrl.ModelData.getBp(trajBindpointStart);

            // Example with SectorAngle 90: a _trajCount of 3 gives 30 degrees and angles -30, 0
            // and 30; a count of 2 gives 45 degrees and angles -45 and 45.
            _trajAngleInterval = _objSkillDyna.CfgData.objRange.SectorAngle / _trajCount;

            {
                // An even count skips i = 0, so no projectile flies straight ahead; an odd count
                // includes it. Integer division truncates toward zero, so for a count of 3 the
                // range is -1 to 1.
                if (_trajCount % 2 == 0)
                {
                    int iStart = -_trajCount / 2;
                    int iEnd = _trajCount / 2;
                    for (int i = iStart; i <= iEnd; ++i)
                    {
                        if (i == 0)
                        {
                            continue;
                        }
                        Quaternion qRot = Quaternion.AngleAxis(_trajAngleInterval * i, new Vector3(0.0f, 1.0f, 0.0f));
                        Vector3 v3EulerAngle = qRot * this.transform.forward;
                        createTrajEffect(trajBpStart, ref v3EulerAngle);
                    }
                }
                else
                {
                    int iStart = -_trajCount / 2;
                    int iEnd = _trajCount / 2;
                    for (int i = iStart; i <= iEnd; ++i)
                    {
                        Quaternion qRot = Quaternion.AngleAxis(_trajAngleInterval * i, new Vector3(0.0f, 1.0f, 0.0f));
                        Vector3 v3EulerAngle = qRot * this.transform.forward;
                        createTrajEffect(trajBpStart, ref v3EulerAngle);
                    }
                }
            }

            // Requested only after all projectiles have been created.
            sendSkillNextStageReq(skillInfo, ESkillStage.eTrajectory);
        }

        public override void onSkillHitTarget(int idTarget)
        {
            base.onSkillHitTarget(idTarget);

            // Shakes once per call, so every reported hit shakes the camera again.
            if (_bCameraShake)
            {
                BattleEventArgs args = BattleEventArgs.GetOne();
                args.pos1 = _v3ShakeAmount;
                args.fData1 = _fShakeTime;
                BattleEventsManager.CallEvent(BattleEventID.CAMERA_SHAKE, args);
            }
        }

        /// <summary>
        /// Empty hook for subclasses, called through each projectile's trajectoryEndCallBack.
        /// </summary>
        protected virtual void trajectoryEnd(SkillDynamicObject skillInfo)
        {
        }

        public override void Start()
        {
            base.Start();
        }

        public override void initSkillEffectObjects()
        {
            base.initSkillEffectObjects();

            if (Singleton<Battle3DManager>.getInstance().preloadMgr != null)
            {
                _objEffectCast = Singleton<Battle3DManager>.getInstance().preloadMgr.getPreloadedEffect(_castEffectName);
                _objEffectTraj = Singleton<Battle3DManager>.getInstance().preloadMgr.getPreloadedEffect(_trajEffectName);
                // A missing trajectory effect is replaced by an empty object named after the
                // effect and the skill type. createTrajEffect still has something to copy, so
                // projectiles keep their collider and behaviour, just without visuals.
                if (_objEffectTraj == null)
                {
                    _objEffectTraj = new GameObject(_trajEffectName + ", " + _idSkillType);
                }
            }
        }
    }
}
