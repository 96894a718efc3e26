/*
 * Client-side behaviour for a channelled skill that keeps an effect stretched between the caster
 * and one enemy until it times out, the target dies or disappears, or the skill is interrupted.
 * The start handler re-checks or finds an enemy target and requests eStart. The cast-start handler
 * picks one random variant, with an animation, bind points and a preloaded effect sharing the same
 * index. It loops the animation, spawns the effect, schedules StopConnectSkill after _duration and
 * reports the hit target at once. Update then re-aims and re-scales the effect every frame.
 * StopConnectSkill tears it down and returns the caster to idle.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using battleServer.skill;
using player;
using battleClient.playerControl;
using Utils;

namespace battleClient.skillBehaviour
{
    public class AlwaysConnectedSkillBehaviour : SkillBehaviourBase
    {
        /// <summary>
        /// One effect name per variant. initSkillEffectObjects loads them in order into
        /// _preLoadEffects, so entry i belongs with _animationList[i].
        /// </summary>
        public List<string> _castEffectNameList;

        public List<int> _animationList;
        /// <summary>
        /// Read at the same random index as _animationList, so it needs at least as many entries as
        /// that list.
        /// </summary>
        public List<string> _castEffectBindPoints;
        /// <summary>
        /// Target-side bind point per variant, read at the same index as _animationList.
        /// </summary>
        public List<string> _targetBindPoints;

        /// <summary>
        /// Lifetime given to the effect's AutoDestroy and the delay before StopConnectSkill. It is
        /// overwritten by the config cast time whenever that time is non-zero.
        /// </summary>
        public float _duration;
        /// <summary>
        /// World length the effect covers at a local z scale of 1. Update divides the
        /// caster-to-target distance by it; for example, a distance of 9 gives a z scale of 9 / 4.5
        /// = 2.
        /// </summary>
        public float _effectLength = 4.5f;
        private GameObject _objEffectCast = null;
        /// <summary>
        /// Target transform captured at cast start. Update stops the skill when it reads null,
        /// which also happens once the target's GameObject is destroyed, because Unity overrides ==
        /// for destroyed objects.
        /// </summary>
        private Transform _tfTarget;
        /// <summary>
        /// Live effect instance. While it is null, Update returns at once and nothing is aimed.
        /// </summary>
        private GameObject _objEffect = null;
        protected int _idAnim;

        /// <summary>
        /// Filled by initSkillEffectObjects; entries may be null if a name was not preloaded.
        /// </summary>
        private List<GameObject> _preLoadEffects = new List<GameObject>();

        private int _nIdx;
        /// <summary>
        /// Source bind point of the current variant. Empty means the caster's root transform is
        /// used.
        /// </summary>
        protected string _bindPoint = string.Empty;

        protected string _targetBind = string.Empty;

        protected string _castEffectName = string.Empty;


        /// <summary>
        /// Target's player data. Update stops the skill as soon as this is missing or reports
        /// death.
        /// </summary>
        private battleServer.player.PlayerDataBase _targetPlayerData;


        public override void Start()
        {
            base.Start();
        }

        public override void Update()
        {
            // With no active effect there is nothing to track, so the target checks are skipped as
            // well.
            if (_objEffect == null)
            {
                return;
            }

            if (_tfTarget == null
                || null == _targetPlayerData
                || _targetPlayerData.isDead())
            {
                StopConnectSkill();

                return;
            }

            Transform source = _csPlayerCtrl.transform;
            if (!_bindPoint.Equals(string.Empty))
            {
                source = _csPlayerCtrl.ModelData.getBp(_bindPoint);
            }

            Model targetModel = _tfTarget.GetComponent<BattlePlayerController>().ModelData;

            Transform target = _tfTarget;
            if (!_targetBind.Equals(string.Empty))
            {
                target = targetModel.getBp(_targetBind);
            }

            // Centres the effect midway between source and target points and points its forward
            // axis from source to target. For example, a source at (0,0,0) and a target at (0,0,9)
            // place it at (0,0,4.5).
            _objEffect.transform.position = (source.position + target.position) / 2.0f;
            _objEffect.transform.rotation = Quaternion.LookRotation(target.position - source.position);
            // The length is measured between the two root transforms, not the bind points used for
            // position and rotation.
            float distance = Vector3.Distance(_tfTarget.position, _csPlayerCtrl.transform.position) / _effectLength;

            _objEffect.transform.localScale = new Vector3(1.0f, 1.0f, distance);
        }

        /// <summary>
        /// Reached from Update, from the delayed Invoke after _duration, and from the interrupt
        /// handler. It destroys the effect, then, if a skill object exists, clears the stage,
        /// records the caster's rotation and returns the caster to idle.
        /// </summary>
        public void StopConnectSkill()
        {
            if (_objEffect != null)
            {
                GameObject.Destroy(_objEffect);
            }

            if (null != _objSkillDyna)
            {
                _eActionStage = battleBaseDefine.ECastActionStage.eNone;

                _objSkillDyna.CastRotation = _csPlayerCtrl.transform.rotation;

                _csPlayerCtrl.ActionState = battleBaseDefine.EBattlePlayerActionState.eIdle;
            }
        }

        public override void onSkillStartEventHandle(SkillDynamicObject skillInfo)
        {
            _objSkillDyna = skillInfo;

            battleServer.database.SkillDataItem cfgData = skillInfo.CfgData;

            float fRange = cfgData.objRange.getFireDistance();
            // An existing target is replaced by the nearest enemy in range when it is dead, has no
            // transform, or is farther than fRange. Searches always use the enemy type whatever
            // the config's target type.
            if (_idTarget != 0)
            {
                _targetPlayerData = Utils.Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(_idTarget);
                if (_targetPlayerData.isDead())
                {
                    _idTarget = _csPlayerCtrl.getNearestTargetPlayer(battleServer.database.ETargetSelectType.eEnemy, battleBaseDefine.EBattlePlayerType.eNone, fRange);
                }
                else
                {
                    Transform tfTarget = Utils.Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerTrfm(_idTarget);
                    if (null == tfTarget)
                    {
                        _idTarget = _csPlayerCtrl.getNearestTargetPlayer(battleServer.database.ETargetSelectType.eEnemy, battleBaseDefine.EBattlePlayerType.eNone, fRange);
                    }
                    else
                    {
                        Vector3 pTarget = tfTarget.position;
                        float fDistance = Vector3.Distance(_csPlayerCtrl.transform.position, pTarget);

                        if (fDistance > fRange)
                        {
                            _idTarget = _csPlayerCtrl.getNearestTargetPlayer(battleServer.database.ETargetSelectType.eEnemy, battleBaseDefine.EBattlePlayerType.eNone, fRange);
                        }
                    }
                }
            }
            else
            {
                _idTarget = _csPlayerCtrl.getNearestTargetPlayer(battleServer.database.ETargetSelectType.eEnemy, battleBaseDefine.EBattlePlayerType.eNone, fRange);
            }

            // With no target, the skill aborts only when the config does not mark targeting as
            // NOT_NEED. The reset raises no error event, and with NOT_NEED the cast continues with
            // a target id of 0.
            if (_idTarget == 0 && skillInfo.CfgData.iGoalNeed != (int)ETargetNeed.NOT_NEED)
            {
                _objSkillDyna.reset();
                return;
            }

            sendSkillNextStageReq(skillInfo, battleBaseDefine.ESkillStage.eStart);
        }

        private void testTimeScale()
        {
            Time.timeScale = 1.0f;
        }


        public override void onSkillCastStartEventHandle(SkillDynamicObject skillInfo)
        {
            _idAnim = (int)EHeroState.eSkillCast5;
            if (_animationList != null && _animationList.Count > 0)
            {
                // One index picks the animation, both bind points and the preloaded effect,
                // keeping the variant consistent.
                _randomIndex = Random.Range(0, _animationList.Count);
                _idAnim = _animationList[_randomIndex];

                _bindPoint = _castEffectBindPoints[_randomIndex];
                _targetBind = _targetBindPoints[_randomIndex];


                if (_preLoadEffects != null)
                {
                    // If the preload list is shorter than the index, _objEffectCast keeps the
                    // prefab from the previous cast, or null.
                    if (_preLoadEffects.Count > _randomIndex)
                    {
                        _objEffectCast = _preLoadEffects[_randomIndex];
                    }
                }
            }

            // Looked up even when _idTarget is 0; the facing step below is skipped if no transform
            // comes back.
            _tfTarget = Utils.Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerTrfm(_idTarget);

            if (_tfTarget != null)
            {
                _csPlayerCtrl.LookAt(_tfTarget);
            }

            player.Model pModel = _csPlayerCtrl.ModelData;

            _csPlayerCtrl.ActionState = battleBaseDefine.EBattlePlayerActionState.eSkilling;

            pModel.stopAnimation();
            // The animation is stopped, then the chosen one is played on loop with a 0.3 fade. It
            // loops rather than playing once, so the channel length comes from _duration, not from
            // the clip.
            pModel.playAnimation(_idAnim, WrapMode.Loop, 1.0f, 0.3f);

            playerSoundEffect(gameObject, _strActionSoundList, skillInfo.UUID, _fActionSoundDelay);

            Transform target = null;
            if (!_bindPoint.Equals(string.Empty))
            {
                target = _csPlayerCtrl.ModelData.getBp(_bindPoint);
            }
            else
            {
                target = _csPlayerCtrl.transform;
            }

            // Everything below, including the scheduled stop and the hit request, happens only
            // when a variant was chosen and its prefab is loaded.
            if (_animationList.Count > 0 && _objEffectCast != null)
            {
                _objEffect = GameObject.Instantiate(_objEffectCast, target.position, _csPlayerCtrl.transform.rotation);

                if (_objEffect != null)
                {
                    // A zero cast time in the config leaves the inspector value of _duration in
                    // place.
                    if (!LocalMathf.Approximately(_objSkillDyna.CfgData.fCastTime, 0.0f))
                    {
                        _duration = _objSkillDyna.CfgData.fCastTime;
                    }

                    if (!string.IsNullOrEmpty(_bindPoint))
                    {
                        _objEffect.transform.parent = target;
                    }

                    AutoDestroy ad = _objEffect.AddComponent<AutoDestroy>();
                    ad.Duration = _duration;

                    // Refreshed so the Update call below checks the current target rather than
                    // data left from an earlier cast.
                    _targetPlayerData = Utils.Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(_idTarget);

                    // Calling Update directly aims and scales the new effect before it is first
                    // rendered.
                    Update();
                    // Cancelling first makes a recast restart the timer. For example, with a
                    // duration of 3 and a recast after 2 seconds, the stop comes at 5 seconds
                    // rather than 3.
                    CancelInvoke("StopConnectSkill");
                    Invoke("StopConnectSkill", _duration);

                    // Unlike ActiveBuffSkillBehaviour, the hit target is reported as soon as the
                    // effect spawns, not on an animation event.
                    if (_idTarget != 0)
                    {
                        BattleEventArgs evtArgs = BattleEventArgs.GetOne();
                        evtArgs.iData1 = _objSkillDyna.UUID;
                        evtArgs.iData2 = _idTarget;
                        evtArgs.skillStage = _eEffectiveStage;

                        battleBaseDefine.BattleEventsManager.CallEvent(battleBaseDefine.BattleEventID.SKILL_ADD_HIT_TARGET_REQUEST, evtArgs);

                        if (_bCameraShake)
                        {
                            BattleEventArgs evtArgsCameraShake = BattleEventArgs.GetOne();
                            evtArgsCameraShake.pos1 = _v3ShakeAmount;
                            evtArgsCameraShake.fData1 = _fShakeTime;
                            battleBaseDefine.BattleEventsManager.CallEvent(battleBaseDefine.BattleEventID.CAMERA_SHAKE, evtArgsCameraShake);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works like the timed walk in ActiveBuffSkillBehaviour, but negative gaps are clamped to
        /// zero. After "end", fTime is reset to 0, so an event listed after it waits its full
        /// fTime. For example, the sequence start 0.1, end 1.0, start 0.1 waits 0.1, 0.9, then 0.1.
        /// </summary>
        public IEnumerator animationEventHandle(List<player.ModelAnimationEventData> events)
        {
            if (null != events)
            {
                float fTime = 0.0f;
                foreach (player.ModelAnimationEventData v in events)
                {
                    yield return new WaitForSeconds(Mathf.Max(0.0f, v.fTime - fTime));
                    fTime = v.fTime;

                    if (v.strEventName == "10000")
                    {
                        _eActionStage = battleBaseDefine.ECastActionStage.eBackSwing;

                        // Records the caster's facing before the eCast request that carries the
                        // skill object.
                        _objSkillDyna.CastRotation = _csPlayerCtrl.transform.rotation;

                        sendSkillNextStageReq(_objSkillDyna, battleBaseDefine.ESkillStage.eCast);

                        if (_idTarget != 0)
                        {
                            BattleEventArgs evtArgs = BattleEventArgs.GetOne();
                            evtArgs.iData1 = _objSkillDyna.UUID;
                            evtArgs.iData2 = _idTarget;
                            evtArgs.skillStage = _eEffectiveStage;
                            battleBaseDefine.BattleEventsManager.CallEvent(battleBaseDefine.BattleEventID.SKILL_ADD_HIT_TARGET_REQUEST, evtArgs);

                            if (_bCameraShake)
                            {
                                BattleEventArgs evtArgsCameraShake = BattleEventArgs.GetOne();
                                evtArgsCameraShake.pos1 = _v3ShakeAmount;
                                evtArgsCameraShake.fData1 = _fShakeTime;
                                battleBaseDefine.BattleEventsManager.CallEvent(battleBaseDefine.BattleEventID.CAMERA_SHAKE, evtArgsCameraShake);
                            }
                        }
                    }
                    else if (v.strEventName == "end")
                    {
                        fTime = 0.0f;

                        _csPlayerCtrl.ActionState = battleBaseDefine.EBattlePlayerActionState.eIdle;
                        _eActionStage = battleBaseDefine.ECastActionStage.eNone;
                    }
                    else if (v.strEventName == "start")
                    {
                        _eActionStage = battleBaseDefine.ECastActionStage.eFrontSwing;
                    }
                }
            }
        }

        /// <summary>
        /// Besides tearing the effect down, it asks for the current target to be removed from the
        /// skill's hit targets, using the interrupted skill's UUID.
        /// </summary>
        public override void onSkillInterruptedEventHandle(int uuidSkill)
        {
            base.onSkillInterruptedEventHandle(uuidSkill);

            StopConnectSkill();

            BattleEventArgs evtArgs = BattleEventArgs.GetOne();
            evtArgs.iData1 = uuidSkill;
            evtArgs.iData2 = _idTarget;
            battleBaseDefine.BattleEventsManager.CallEvent(battleBaseDefine.BattleEventID.SKILL_REMOVE_HIT_TARGET_REQUEST, evtArgs);
        }

        public override void initSkillEffectObjects()
        {
            base.initSkillEffectObjects();

            // Adds entries only while the preload manager exists. Without it the list stays short,
            // and the index check in the cast handler leaves the previous prefab in use.
            for (int i = 0; i < _castEffectNameList.Count; i++)
            {
                if (Utils.Singleton<Battle3DManager>.getInstance().preloadMgr != null)
                {
                    GameObject o = Utils.Singleton<Battle3DManager>.getInstance().preloadMgr.getPreloadedEffect(_castEffectNameList[i]);
                    _preLoadEffects.Add(o);
                }
            }
        }
    }
}
