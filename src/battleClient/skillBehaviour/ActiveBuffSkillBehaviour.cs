/*
 * Client-side behaviour for a skill that acts on one friend, one enemy or the caster, driven by
 * skill-stage handlers. The start handler decides whether a target is needed, re-checks or picks
 * the target, and requests the eStart stage. The cast-start handler picks an animation, faces the
 * target, spawns the cast effect and starts animationEventHandle. That coroutine walks the
 * animation's timed events and on the "10000" event requests eCast and sends a hit-target request.
 * _objSkillDyna, _idTarget and _bNeedTarget are set in the start handler and read by the later
 * handlers and the coroutine.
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
    public class ActiveBuffSkillBehaviour : SkillBehaviourBase
    {
        /// <summary>
        /// Key passed to the preload manager's getPreloadedEffect in initSkillEffectObjects to fill
        /// _objEffectCast.
        /// </summary>
        public string _castEffectName = string.Empty;
        /// <summary>
        /// When non-empty, the cast effect spawns at this model bind point and is parented to it.
        /// When empty, it spawns at the caster's root transform and is not parented.
        /// </summary>
        public string _castEffectBindPoint = string.Empty;
        public List<int> _animationList;

        /// <summary>
        /// Prefab resolved by initSkillEffectObjects. While it is null, the cast handler spawns no
        /// effect.
        /// </summary>
        private GameObject _objEffectCast = null;
        protected int _idAnim;
        /// <summary>
        /// Recomputed on every start from the config's iGoalNeed. The cast handler reads it to
        /// decide whether to face the target, and the coroutine reads it to decide whether to send
        /// the hit-target request.
        /// </summary>
        protected bool _bNeedTarget = true;

        public override void onSkillStartEventHandle(SkillDynamicObject skillInfo)
        {
            _objSkillDyna = skillInfo;

            battleServer.database.SkillDataItem cfgData = skillInfo.CfgData;

            battleServer.database.ETargetSelectType targetType = cfgData.eStartTargetType;
            // The same fire distance serves both as the limit for keeping the current target and
            // as the search radius for a replacement.
            float fRange = cfgData.objRange.getFireDistance();

            // Only the exact NEED value turns targeting on. Every other value clears the flag and
            // skips all target checks below.
            if (cfgData.iGoalNeed == (int)ETargetNeed.NEED)
            {
                _bNeedTarget = true;
            }
            else
            {
                _bNeedTarget = false;
            }

            if (_bNeedTarget)
            {
                // A non-zero id means a target is already set from before this start. Zero means
                // none is set, so one is searched for or taken from the caster.
                if (_idTarget != 0)
                {
                    // Only friend and enemy selections re-validate an existing target. For any
                    // other type the preset id is kept unchecked.
                    if (targetType == battleServer.database.ETargetSelectType.eFriend || targetType == battleServer.database.ETargetSelectType.eEnemy)
                    {
                        Vector3 pTarget = Utils.Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerTrfm(_idTarget).position;
                        float fDistance = Vector3.Distance(_csPlayerCtrl.transform.position, pTarget);

                        battleServer.player.PlayerDataBase targetData = Utils.Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(_idTarget);

                        // A dead or out-of-range target is replaced by the nearest valid one. For
                        // example, with a range of 8 and a target 10 away, the search may still
                        // return 0 if nobody is within 8.
                        if (targetData.isDead() || fDistance > fRange)
                        {
                            _idTarget = _csPlayerCtrl.getNearestTargetPlayer(targetType, battleBaseDefine.EBattlePlayerType.eNone, fRange);
                        }
                    }
                }
                else
                {
                    if (targetType == battleServer.database.ETargetSelectType.eFriend || targetType == battleServer.database.ETargetSelectType.eEnemy)
                    {
                        _idTarget = _csPlayerCtrl.getNearestTargetPlayer(targetType, battleBaseDefine.EBattlePlayerType.eNone, fRange);
                    }
                    else if (targetType == battleServer.database.ETargetSelectType.eSelf)
                    {
                        // Self-targeting uses the caster's own player id from the skill object, so
                        // it is never 0 here unless that id is.
                        _idTarget = _objSkillDyna.idPlayer;
                    }
                }

                // Reached when no target is found. The skill raises the cast-failure error event,
                // resets the skill object and returns before any stage request, so the cast
                // handler never runs with a zero target.
                if (_idTarget == 0)
                {
                    BattleEventArgs evtArgs = BattleEventArgs.GetOne();
                    evtArgs.iData1 = (int)battleBaseDefine.EBattleMessageType.FAILD_TO_CAST_SKILL;
                    battleBaseDefine.BattleEventsManager.CallEvent(battleBaseDefine.BattleEventID.ERROR_MESSAGE, evtArgs);

                    _objSkillDyna.reset();
                    return;
                }
            }

            // Stores the caster's facing at start time in the skill info before the stage request
            // that carries it.
            skillInfo.CastRotation = _csPlayerCtrl.transform.rotation;

            sendSkillNextStageReq(skillInfo, battleBaseDefine.ESkillStage.eStart);
        }

        public override void onSkillCastStartEventHandle(SkillDynamicObject skillInfo)
        {
            // 401 is the animation used when no list is set or the list is empty; a non-empty list
            // replaces it with a random entry.
            _idAnim = (int)EHeroState.eSkillCast5;

            if (_animationList != null && _animationList.Count > 0)
            {
                // Random.Range with ints excludes the upper bound. For a list of 3 this yields
                // index 0, 1 or 2.
                int index = Random.Range(0, _animationList.Count);
                _idAnim = _animationList[index];
            }

            if (_bNeedTarget)
            {
                // The target id was checked as non-zero in the start handler whenever _bNeedTarget
                // is true.
                Transform targetTrans = Utils.Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerTrfm(_idTarget);

                _csPlayerCtrl.LookAt(targetTrans);
            }

            player.Model pModel = _csPlayerCtrl.ModelData;

            // Set to skilling here; the "end" animation event in animationEventHandle sets it back
            // to idle.
            _csPlayerCtrl.ActionState = battleBaseDefine.EBattlePlayerActionState.eSkilling;

            pModel.playAnimationsAndReset(new int[] { _idAnim }, 0, 0.3f);

            List<player.ModelAnimationEventData> lstEvents = pModel.getAnimEvents(_idAnim);
            // Falls back to the Attack animation's events when the chosen animation has none, so
            // the stage and hit events still fire.
            if (lstEvents.Count == 0)
            {
                lstEvents = pModel.getAnimEvents((int)EActionDefine.Attack);
            }

            // Started by method name with one argument, so renaming animationEventHandle would
            // stop the coroutine from running without a compile error.
            StartCoroutine("animationEventHandle", lstEvents);

            playerSoundEffect(gameObject, _strActionSoundList, skillInfo.UUID, _fActionSoundDelay);

            Transform target = null;
            if (!_castEffectBindPoint.Equals(string.Empty))
            {
                target = _csPlayerCtrl.ModelData.getBp(_castEffectBindPoint);
            }
            else
            {
                target = _csPlayerCtrl.transform;
            }

            if (_objEffectCast != null)
            {
                // Spawned at the chosen point with the caster's rotation, not the bind point's
                // rotation.
                GameObject o = GameObject.Instantiate(_objEffectCast, target.position, _csPlayerCtrl.transform.rotation);
                if (o != null)
                {
                    if (!_castEffectBindPoint.Equals(string.Empty))
                    {
                        // Parenting only happens with a bind point, so the effect follows that
                        // bone. Without one, it stays where it spawned.
                        o.transform.parent = target;
                    }

                    AutoDestroy ad = o.AddComponent<AutoDestroy>();
                    ad.Duration = 2.0f;
                }
            }
        }

        /// <summary>
        /// Events are taken in list order, and each wait is the gap since the previous event's
        /// fTime, so every event fires at its own offset from the coroutine start. For example,
        /// times 0.2, 0.5 and 1.0 give waits of 0.2, 0.3 and 0.5.
        /// </summary>
        public IEnumerator animationEventHandle(List<player.ModelAnimationEventData> events)
        {
            if (events != null)
            {
                float fTime = 0.0f;
                foreach (player.ModelAnimationEventData v in events)
                {
                    yield return new WaitForSeconds(v.fTime - fTime);
                    fTime = v.fTime;

                    // The "10000" event moves the action to backswing, asks for the eCast stage,
                    // then reports the hit target with the skill UUID and _eEffectiveStage, and
                    // finally triggers camera shake when enabled.
                    if (v.strEventName == "10000")
                    {
                        _eActionStage = battleBaseDefine.ECastActionStage.eBackSwing;

                        sendSkillNextStageReq(_objSkillDyna, battleBaseDefine.ESkillStage.eCast);

                        if (_bNeedTarget)
                        {
                            BattleEventArgs evtArgs = BattleEventArgs.GetOne();
                            evtArgs.iData1 = _objSkillDyna.UUID;
                            evtArgs.iData2 = _idTarget;
                            evtArgs.skillStage = _eEffectiveStage;
                            battleBaseDefine.BattleEventsManager.CallEvent(battleBaseDefine.BattleEventID.SKILL_ADD_HIT_TARGET_REQUEST, evtArgs);
                        }

                        if (_bCameraShake)
                        {
                            BattleEventArgs evtArgs = BattleEventArgs.GetOne();
                            evtArgs.pos1 = _v3ShakeAmount;
                            evtArgs.fData1 = _fShakeTime;
                            battleBaseDefine.BattleEventsManager.CallEvent(battleBaseDefine.BattleEventID.CAMERA_SHAKE, evtArgs);
                        }
                    }
                    else if (v.strEventName == "end")
                    {
                        // Returns both the cast stage and the player action state to their resting
                        // values.
                        _eActionStage = battleBaseDefine.ECastActionStage.eNone;

                        _csPlayerCtrl.ActionState = battleBaseDefine.EBattlePlayerActionState.eIdle;
                    }
                    else if (v.strEventName == "start")
                    {
                        _eActionStage = battleBaseDefine.ECastActionStage.eFrontSwing;
                    }
                }
            }
        }
        public override void onSkillTrajStartEventHandle(SkillDynamicObject skillInfo)
        {
            // The trajectory stage is requested straight away with no local animation or effect.
            sendSkillNextStageReq(skillInfo, battleBaseDefine.ESkillStage.eTrajectory);
        }

        public override void Start()
        {
            base.Start();
        }

        public override void initSkillEffectObjects()
        {
            base.initSkillEffectObjects();

            // If the preload manager is missing, _objEffectCast stays null and no cast effect is
            // ever spawned.
            if (Utils.Singleton<Battle3DManager>.getInstance().preloadMgr != null)
            {
                _objEffectCast = Utils.Singleton<Battle3DManager>.getInstance().preloadMgr.getPreloadedEffect(_castEffectName);
            }
        }
    }
}
