/*
 * Runs a multi-hit skill. The caster locks onto the nearest enemy and plays a cast animation whose
 * "end" event sends the cast-stage request. Then, with its model and HP bar hidden, it jumps from
 * target to target, sending one hit request per cut. cutTarget and NextCut form a loop driven by
 * Invoke with _interval between cuts, and the loop ends through EndCut once _times cuts are done
 * or no target is left. getNewTarget and targetCondition pick the next target among live units in
 * the current target's camp near it.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using battleServer.skill;
using battleServer.database;
using battleServer.player;
using Utils;
using player;
using asset;
using battleClient.playerControl;
using battleBaseDefine;

namespace battleClient.skillBehaviour
{
    /// <summary>
    /// 无敌斩技能模块，目前应用多段攻击
    /// </summary>
    public class InvincibleCutSkillBehaviour : SkillBehaviourBase
    {
        /// <summary>
        /// _castEffectBindPoints and _effectsTime are read with the same random index as
        /// _animationList, so each needs at least as many entries.
        /// </summary>
        public List<string> _castEffectNames;
        public List<float> _effectsTime;
        public List<int> _animationList;
        /// <summary>
        /// The most cuts per cast; cutTarget ends the skill once _curTimes reaches it.
        /// </summary>
        public int _times;
        public List<string> _castEffectBindPoints;
        /// <summary>
        /// Seconds between cuts, passed to Invoke for NextCut.
        /// </summary>
        public float _interval;

        private GameObject _objEffectCast;
        private GameObject _objEffect;
        
        private int _idAnim;
        /// <summary>
        /// Counts the cuts done in the current cast; it is reset in onSkillStartEventHandle.
        /// </summary>
        private int _curTimes;
        private ETargetSelectType _eSelectTarget;
        /// <summary>
        /// When the preload manager exists, it holds one entry per _castEffectNames entry.
        /// </summary>
        private List<GameObject> _preLoadEffects = new List<GameObject>();
        /// <summary>
        /// Seconds the cast effect lives. It is replaced by the chosen _effectsTime entry whenever
        /// an animation is picked.
        /// </summary>
        private float _destroyEffectTime = 2.0f;
        private string _bindPoint = string.Empty;

        public override void onSkillStartEventHandle(SkillDynamicObject skillInfo)
        {
            _objSkillDyna = skillInfo;
            SkillDataItem cfgData = skillInfo.CfgData;

            // A skill not configured to need a target is only logged; it still requires one below.
            if (cfgData.iGoalNeed != (int)ETargetNeed.NEED)
            {
                LogSys.LogWarning("iGoadNeed not 1  " + _idSkillType);
            }
            float fireDis = cfgData.objRange.getFireDistance();
            _eSelectTarget = cfgData.eStartTargetType;
            if (_eSelectTarget == ETargetSelectType.eNull)
            {
                _eSelectTarget = ETargetSelectType.eEnemy;
            }
            if(_eSelectTarget != ETargetSelectType.eEnemy)
            {
                LogSys.LogError("不斩敌人你斩谁，配置错了吧，请和策划确认");
            }
            _idTarget = _csPlayerCtrl.getNearestTargetPlayer(_eSelectTarget, EBattlePlayerType.eNone, fireDis);
            // With no target in range, an error event carrying eNoTarget is raised and the eStart
            // request is not sent.
            if (_idTarget == 0)
            {
                BattleEventArgs info = BattleEventArgs.GetOne();
                info.iData1 = (int)ESkillFailedReasonType.eNoTarget;
                BattleEventsManager.CallEvent(BattleEventID.ERROR_MESSAGE, info);
                return;
            }
            _curTimes = 0;
            sendSkillNextStageReq(skillInfo, ESkillStage.eStart);
        }

        public override void onSkillCastStartEventHandle(SkillDynamicObject skillInfo)
        {
            _idAnim = (int)EHeroState.eSkillCast5;
            _objEffectCast = null;
            if (_animationList != null && _animationList.Count > 0)
            {
                int index = UnityEngine.Random.Range(0, _animationList.Count);
                _idAnim = _animationList[index];
                _bindPoint = _castEffectBindPoints[index];
                _destroyEffectTime = _effectsTime[index];
                // Empty effect names hold a null slot, so the effect indexes match the animation
                // indexes; an out-of-range index falls back to the last effect.
                if (_preLoadEffects.Count > 0 && index < _preLoadEffects.Count)
                {
                    _objEffectCast = _preLoadEffects[index];
                }
                else if (_preLoadEffects.Count > 0 && index >= _preLoadEffects.Count)
                {
                    _objEffectCast = _preLoadEffects[_preLoadEffects.Count - 1];
                }
            }
            Transform pTargetTf = Utils.Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerTrfm(_idTarget);
            if (pTargetTf != null)
            {
                _csPlayerCtrl.LookAt(pTargetTf.position);
            }
            // The caster's facing, taken after it turns toward the target, is stored on the skill
            // as CastRotation.
            skillInfo.CastRotation = _csPlayerCtrl.transform.rotation;
            LogSys.LogWarning("cast rotation " + skillInfo.CastRotation);
            Model charModel = _csPlayerCtrl.ModelData;
            _csPlayerCtrl.ActionState = EBattlePlayerActionState.eSkilling;
            charModel.playAnimationsAndReset(new[] { _idAnim }, 0, 0.3f);
            List<ModelAnimationEventData> animationEventList = charModel.getAnimEvents(_idAnim);
            // If the chosen animation has no events, the Attack animation's events are timed
            // instead.
            if (animationEventList.Count == 0)
            {
                animationEventList = charModel.getAnimEvents((int)EActionDefine.Attack);
            }
            StartCoroutine("animationEventHandle", animationEventList);
            playerSoundEffect(gameObject, _strActionSoundList, skillInfo.UUID, _fActionSoundDelay);
            if (_objEffectCast != null)
            {
                Transform pBindTf = _csPlayerCtrl.ModelData.getBp(_bindPoint);
                GameObject pEffect = GameObject.Instantiate(_objEffectCast, pBindTf.position, _csPlayerCtrl.transform.rotation);
                // The effect follows the bind point only when a bind point name is set; otherwise
                // it stays where it spawned.
                if (_bindPoint != string.Empty)
                {
                    pEffect.transform.parent = pBindTf;
                }
                AutoDestroy pDes = pEffect.AddComponent<AutoDestroy>();
                pDes.Duration = _destroyEffectTime;
            }
        }
        /// <summary>
        /// Event times are offsets from the start of the animation, so each wait is the gap since
        /// the previous event. For example, events at 0.2 s and 0.5 s wait 0.2 s and then 0.3 s.
        /// The "end" event sends the cast-stage request.
        /// </summary>
        public IEnumerator animationEventHandle(List<ModelAnimationEventData> events)
        {
            if(events != null)
            {
                float fTime = 0;
                foreach (ModelAnimationEventData data in events)
                {
                    yield return new WaitForSeconds(data.fTime - fTime);
                    fTime = data.fTime;
                    if (data.strEventName == "10000")
                    {
                    }
                    else if (data.strEventName == "end")
                    {
                        sendSkillNextStageReq(_objSkillDyna.UUID, ESkillStage.eCast);
                    }
                }    
            }
        }

        public override void onSkillTrajStartEventHandle(SkillDynamicObject skillInfo)
        {
            // The caster stays hidden, with no HP bar, until ResetPlayer runs from EndCut or an
            // interrupt.
            _csPlayerCtrl.hideModel(true);
            _csPlayerCtrl.setHpBarVisible(false);
            cutTarget(_idTarget);
        }

        private void cutTarget(int idTarget)
        {
            Transform pTargetTf = Utils.Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerTrfm(idTarget);
            if (pTargetTf != null)
            {
                _csPlayerCtrl.LookAt(pTargetTf);
                // After LookAt, the caster is placed 2 units short of the target along its facing,
                // so it stands facing the target.
                _csPlayerCtrl.transform.position = pTargetTf.position - _csPlayerCtrl.transform.forward * 2f;
            }
            BattleEventArgs info = BattleEventArgs.GetOne();
            info.iData1 = _objSkillDyna.UUID;
            info.iData2 = idTarget;
            info.skillStage = _eEffectiveStage;
            // Each cut sends one hit request for the current id, even when its transform was not
            // found.
            BattleEventsManager.CallEvent(BattleEventID.SKILL_ADD_HIT_TARGET_REQUEST, info);
            _curTimes++;
            // Example: with _times 3, cuts 1, 2 and 3 each send a hit, and the skill ends after
            // the third. Because the check follows the hit, every call sends a hit first, so at
            // least one hit is sent.
            if (_curTimes >= _times)
            {
                LogSys.LogWarning("无敌斩次数到达，结束无敌斩");
                EndCut();
                return;
            }
            int nextTarget = getNewTarget();
            if (nextTarget == 0)
            {
                LogSys.LogWarning("没有目标了，结束无敌斩");
                EndCut();
                return;
            }
            _idTarget = nextTarget;
            // The next target is chosen now but checked again in NextCut, because it may die
            // during the interval.
            Invoke("NextCut", _interval);
        }

        private void NextCut()
        {
            PlayerDataBase pPlayerData = Utils.Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(_idTarget);
            // A target that is missing or died during the interval is replaced before cutting; if
            // none is left, the skill ends.
            if (pPlayerData == null || pPlayerData.isDead())
            {
                int nextTarget = getNewTarget();
                if (nextTarget == 0)
                {
                    LogSys.LogWarning("没有目标了，技能结束");
                    EndCut();
                    return;
                }
                _idTarget = nextTarget;
            }
            cutTarget(_idTarget);
        }

        private void EndCut()
        {
            _csPlayerCtrl.ActionState = EBattlePlayerActionState.eIdle;
            ResetPlayer();
            // Restores the caster, then sends the eTrajectory stage request for this skill.
            sendSkillNextStageReq(_objSkillDyna.UUID, ESkillStage.eTrajectory);
        }

        private void ResetPlayer()
        {
            _csPlayerCtrl.hideModel(false);
            _csPlayerCtrl.standby(true);
            _csPlayerCtrl.setHpBarVisible(true);
        }

        /// <summary>
        /// 获取一个新的目标
        /// 找到我要攻击的目标
        /// 找到目标周围的目标
        /// </summary>
        private int getNewTarget()
        {
            Transform pTargetTf = Utils.Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerTrfm(_idTarget);
            
            if (pTargetTf != null)
            {
                BattlePlayerController pOldTarget = pTargetTf.GetComponent<BattlePlayerController>();
                if (pOldTarget != null)
                {
                    // Candidates come from the current target's controller, filtered by
                    // targetCondition, and one is picked at random.
                    int[] targets = pOldTarget.getTargetWithCustomerCondition(targetCondition);
                    if (targets.Length > 0)
                    {
                        int nextTarget = targets[UnityEngine.Random.Range(0, targets.Length)];
                        return nextTarget;
                    }
                }
            }
            // If no neighbour qualifies but the current target is still alive, it is returned
            // again, so the remaining cuts land on the same unit. 0 is returned only when it is
            // dead or missing.
            PlayerDataBase pPlayerData = Utils.Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(_idTarget);
            if (pPlayerData != null && !pPlayerData.isDead())
            {
                return _idTarget;
            }
            return 0;
        }

        /// <summary>
        /// Accepts a live unit other than the current target, in the same camp as the current
        /// target, and strictly closer to it than the skill's fire distance. With a fire distance
        /// of 5, a unit 4.9 away passes and one 5.0 away fails.
        /// </summary>
        private bool targetCondition(int idTarget)
        {
            if (idTarget == _idTarget)
            {
                return false;
            }
            PlayerDataBase pTarget = Utils.Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(_idTarget);
            PlayerDataBase pTzCandidate = Utils.Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(idTarget);

            if (pTzCandidate != null && pTzCandidate.isDead() == false)
            {
                
                EUserCamp target = pTzCandidate.UserCamp;
                EUserCamp self = pTarget.UserCamp;
                if (self == target)
                {
                    SkillDataItem cfgData = _objSkillDyna.CfgData;
                    float fireDis = cfgData.objRange.getFireDistance();
                    Transform pCastTransform = Utils.Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerTrfm(_idTarget);
                    Transform pTargetTransform = Utils.Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerTrfm(idTarget);
                    if (pCastTransform == null || pTargetTransform == null)
                    {
                        return false;
                    }
                    float dis = Vector3.Distance(pCastTransform.position, pTargetTransform.position);
                    if(dis < fireDis)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public override void onSkillHitTarget(int idTarget)
        {
            base.onSkillHitTarget(idTarget);
        }

        public override void onSkillInterruptedEventHandle(int uuidSkill)
        {
            base.onSkillInterruptedEventHandle(uuidSkill);
            // Makes the model and HP bar visible again; _curTimes and _idTarget are left
            // unchanged.
            ResetPlayer();
        }

        public override void Start()
        {
            base.Start();
        }

        public override void initSkillEffectObjects()
        {
            base.initSkillEffectObjects();
            // Rebuilt on every call. It stays empty when there is no preload manager, and then no
            // cast effect is chosen.
            _preLoadEffects = new List<GameObject>();
            if (Utils.Singleton<Battle3DManager>.getInstance().preloadMgr != null)
            {
                int size = _castEffectNames.Count;
                for (int i = 0; i < size; ++i)
                {
                    string effectName = _castEffectNames[i];
                    if (!string.IsNullOrEmpty(effectName))
                    {
                        GameObject pEffect = Utils.Singleton<Battle3DManager>.getInstance().preloadMgr.getPreloadedEffect(effectName);
                        _preLoadEffects.Add(pEffect);
                    }
                    else
                    {
                        _preLoadEffects.Add(null);
                    }
                }
            }
        }
    }
}
