/*
 * Runs a configurable skill on the client. On skill start it picks a target according to the
 * config, stores the cast rotation and effect-area center on the skill object, and requests the
 * start stage. On cast start, dealAnimate picks a random animation, turns the caster to face the
 * target and plays the animation. It then runs a coroutine that turns the animation's timed events
 * into stage callbacks and schedules castEffectProcess after _fCastEffectDelay. Effect prefabs are
 * fetched once into _preLoadEffects by initSkillEffectObjects, so that must run before a cast. The
 * animation index chosen in _randomIndex is shared with castEffectProcess, which uses it to pick
 * the matching effect, bind point and lifetime.
 */
using System.Collections;
using System.Collections.Generic;
using battleBaseDefine;
using battleClient.playerControl;
using battleServer.database;
using battleServer.skill;
using UnityEngine;
using player;
using Utils;

namespace battleClient.skillBehaviour
{
    public class TemplateSkillBehaviour : SkillBehaviourBase
    {
        /// <summary>
        /// _castEffectNames, _castEffectBindPoints and _effectsTime are read with the same index,
        /// so the other two lists need an entry for every index of this one that gets used.
        /// </summary>
        public List<string> _castEffectNames = new List<string>();
        public List<float> _effectsTime;
        public List<int> _animationList;
        public List<string> _castEffectBindPoints;
        public string _areaEffectName = string.Empty;
        public bool _bPlayAllEffects;
        /// <summary>
        /// Delay in seconds passed to Invoke before castEffectProcess runs.
        /// </summary>
        public float _fCastEffectDelay;
        private GameObject _objEffectCast;
        private GameObject _ObjEffectArea;
        /// <summary>
        /// Keyed by effect name and filled by addPreLoadEffect; getPreLoadEffect uses the indexer,
        /// so a non-empty name that was never stored throws KeyNotFoundException.
        /// </summary>
        protected Dictionary<string, GameObject> _preLoadEffects = new Dictionary<string, GameObject>();
        protected int _idAnim = 0;
        protected string _bindPoint = string.Empty;
        protected string _castEffectName = string.Empty;
        private int _nIdx = 0;

        /// <summary>
        /// Hook called first in onSkillStartEventHandle, before any target is chosen, so a subclass
        /// can set fields that the rest of the method reads.
        /// </summary>
        protected virtual void initData()
        {

        }
		
        public override void onSkillStartEventHandle(SkillDynamicObject skillInfo)
        {
            initData();
            //->检查技能释放的选择方式
            _objSkillDyna = skillInfo;
            SkillDataItem cfgDatas = skillInfo.CfgData;
            float fRange = cfgDatas.objRange.getFireDistance();
            //根据配置决定技能是否需要目标才能释放
            if (cfgDatas.iGoalNeed != (int)ETargetNeed.NOT_NEED)
            {
                // Cleared so that a target from an earlier cast is not reused. Select types with
                // no branch that sets it leave it at 0, which leads to the abort below.
                _idTarget = 0;
                ETargetSelectType eTargetType = cfgDatas.eStartTargetType;
                switch (eTargetType)
                {
                    case ETargetSelectType.eDefault:
                        LogSys.LogError("目标配置错误，请联系策划");
                        break;

                    case ETargetSelectType.eEnemy:
                    case ETargetSelectType.eFriend:
                        _idTarget = _csPlayerCtrl.getNearestTargetPlayer(eTargetType, EBattlePlayerType.eNone, fRange);
                        break;

                    case ETargetSelectType.eSelf:
                        _idTarget = _csPlayerCtrl.idPlayer;
                        break;

                    case ETargetSelectType.eNull:
                        LogSys.LogError("目标配置错误，请联系策划");
                        break;

                    default:
                        LogSys.LogError("目标配置错误，请联系策划");
                        break;
                }

                // When no target was found, an ERROR_MESSAGE event is raised with iData1 set to 4,
                // the skill object is reset, and no stage request is sent.
                if (_idTarget == 0)
                {
                    BattleEventArgs bEventArgs = BattleEventArgs.GetOne();
                    bEventArgs.iData1 = 4;
                    BattleEventsManager.CallEvent(BattleEventID.ERROR_MESSAGE, bEventArgs);

                    _objSkillDyna.reset();

                    return;
                }
            }

            // A skill that needs no target skips the reset above, so a non-zero _idTarget left
            // from before is still aimed at here.
            if(0 != _idTarget)
            {
                Transform trfmTarget = Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerTrfm(_idTarget);
                // If the target's transform is not found, _v3TargetPosition keeps whatever value
                // it held before.
                if (trfmTarget != null)
                {
                    _v3TargetPosition = trfmTarget.position;
                }
            }
            else
            {
                //如果没有选中目标则朝前发射
                _v3TargetPosition = _csPlayerCtrl.transform.forward * cfgDatas.objRange.getFireDistance() + _csPlayerCtrl.transform.position;
            }

            // Both values travel with skillInfo in the start-stage request.
            skillInfo.CastRotation = _csPlayerCtrl.transform.rotation;
            skillInfo.EffectAreaCenter = _v3TargetPosition;
            sendSkillNextStageReq(skillInfo, ESkillStage.eStart);
        }

        /// <summary>
        /// Called by name through Invoke from dealAnimate. It either plays every listed effect or
        /// only the one at _randomIndex. For example, with three names and _randomIndex 1, only the
        /// second effect plays, at bind point 1, for _effectsTime[1] seconds. Names with no
        /// preloaded entry are skipped.
        /// </summary>
        private void castEffectProcess()
        {
            if (_bPlayAllEffects)
            {
                for (int i = 0; i < _castEffectNames.Count; ++i)
                {
                    string strEffectName = _castEffectNames[i];
                    if (_preLoadEffects.ContainsKey(strEffectName))
                    {
                        GameObject objEffectCast = _preLoadEffects[strEffectName];
                        addCastEffect(objEffectCast, _castEffectBindPoints[i], _effectsTime[i]);
                    }
                }
            }
            else
            {
                // _randomIndex ranges over the animation list, so when there are fewer effect
                // names than animations, some animations play no effect.
                if (_randomIndex < _castEffectNames.Count)
                {
                    string strBindPoint = _castEffectBindPoints[_randomIndex];
                    float destroyTime = _effectsTime[_randomIndex];
                    string strEffectName = _castEffectNames[_randomIndex];
                    if (_preLoadEffects.ContainsKey(strEffectName))
                    {
                        GameObject objEffectCast = _preLoadEffects[strEffectName];
                        addCastEffect(objEffectCast, strBindPoint, destroyTime);
                    }
                }
            }

        }

        protected void dealAnimate(SkillDynamicObject skillInfo)
        {
            _idAnim = 0;
            _randomIndex = 0;

            if (_animationList != null)
            {
                // Random.Range with int arguments excludes the upper bound, so four animations
                // give an index from 0 to 3.
                _randomIndex = Random.Range(0, _animationList.Count);
            }
            // _idTarget comes from the start stage; the caster turns only if that player's
            // transform is found.
            Transform trfmTarget = Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerTrfm(_idTarget);
            if (trfmTarget != null)
            {
                _csPlayerCtrl.LookAt(trfmTarget);
            }
            skillInfo.CastRotation = _csPlayerCtrl.transform.rotation;
            // Here the effect-area center is the caster's own position, replacing the target
            // position set during the start stage.
            skillInfo.EffectAreaCenter = _csPlayerCtrl.transform.position;
            Model playerModel = _csPlayerCtrl.ModelData;
            _csPlayerCtrl.ActionState = EBattlePlayerActionState.eSkilling;
            //停止可能存在的动作
            playerModel.stopAnimation();
            _idAnim = _animationList[_randomIndex];
            playerModel.playAnimationsAndReset(new int[] { _idAnim }, 0, 0.3f);
            List<ModelAnimationEventData> eventsList = playerModel.getAnimEvents(_idAnim);
            // An animation with no events borrows the events of EActionDefine.Attack, so the stage
            // callbacks still fire.
            if (eventsList.Count == 0)
            {
                eventsList = playerModel.getAnimEvents((int)EActionDefine.Attack);
            }

            StartCoroutine("animationEventHandle", eventsList);
            playerSoundEffect(gameObject, _strActionSoundList, skillInfo.UUID, _fActionSoundDelay);
            // The cast effects start on their own timer, independent of the animation events.
            Invoke("castEffectProcess", _fCastEffectDelay);
        }

        public override void onSkillCastStartEventHandle(SkillDynamicObject skillInfo)
        {
            dealAnimate(skillInfo);
        }

        /// <summary>
        /// Spawns a copy at the bind point with the caster's rotation. With a named bind point, the
        /// copy is parented to that point and its local transform is zeroed so it follows the bone.
        /// AutoDestroy removes it after destroyEffectTime.
        /// </summary>
        private void addCastEffect(GameObject objEffectCast, string bindPoint, float destroyEffectTime)
        {
            if (null != objEffectCast)
            {
                Transform trfmBindPoint = _csPlayerCtrl.ModelData.getBp(bindPoint);
                GameObject objSkillEffect = Instantiate(objEffectCast, trfmBindPoint.position, _csPlayerCtrl.transform.rotation);

                if (null != objSkillEffect)
                {
                    if (!string.IsNullOrEmpty(bindPoint))
                    {
                        objSkillEffect.transform.parent = trfmBindPoint;
                        objSkillEffect.transform.localPosition = Vector3.zero;
                        objSkillEffect.transform.localRotation = Quaternion.identity;
                        objSkillEffect.transform.localScale = Vector3.one;
                    }

                    AutoDestroy adDestroy = objSkillEffect.AddComponent<AutoDestroy>();
                    adDestroy.Duration = destroyEffectTime;
                }

                if (bindPoint != string.Empty)
                {
                    objSkillEffect.transform.parent = trfmBindPoint.transform;
                }
            }
            else
            {
                LogSys.LogError("obj is null!!!!!!" + _idSkillType);
            }

        }

        /// <summary>
        /// Each wait is the gap since the previous event, so fTime is read as an offset from the
        /// animation start in ascending order. For example, events at 0.2 and 0.5 give waits of 0.2
        /// and then 0.3. Mathf.Max turns an out-of-order entry into a zero wait. "start" marks the
        /// front swing, "10000" the back swing, and "end" hands over to onCastAnimationEndEvent.
        /// </summary>
        public IEnumerator animationEventHandle(List<ModelAnimationEventData> events)
        {
            if(null != events)
            {
                float fTime = 0.0f;

                foreach (ModelAnimationEventData data in events)
                {
                    yield return new WaitForSeconds(Mathf.Max(0, data.fTime - fTime));
                    fTime = data.fTime;

                    if (data.strEventName == "start")
                    {
                        _eActionStage = ECastActionStage.eFrontSwing;
                        onCastAnimationStartEvent(_objSkillDyna);
                    }
                    else if (data.strEventName == "10000")
                    {
                        _eActionStage = ECastActionStage.eBackSwing;
                        onCastAnimationKeyEvent(_objSkillDyna, data.strEventName);
                    }
                    else if (data.strEventName == "end")
                    {
                        fTime = 0;// 动作结束后清空时间

                        // An "end" event ends the skill's action state, but later events in the
                        // list are still processed.
                        onCastAnimationEndEvent(_objSkillDyna);
                    }
                    else
                    {
                        onCastAnimationKeyEvent(_objSkillDyna, data.strEventName);
                    }
                }
            }
        }

        protected virtual void onCastAnimationStartEvent(SkillDynamicObject skillInfo)
        {

        }

        /// <summary>
        /// In this class only "10000" requests the cast stage, so an override that skips base must
        /// send that request itself.
        /// </summary>
        protected virtual void onCastAnimationKeyEvent(SkillDynamicObject skillInfo, string key)
        {
            if (key == "10000")
            {
                sendSkillNextStageReq(skillInfo, ESkillStage.eCast);
            }
        }

        /// <summary>
        /// Returns the caster to idle and clears the swing stage, allowing movement or a new
        /// action.
        /// </summary>
        protected virtual void onCastAnimationEndEvent(SkillDynamicObject skillInfo)
        { 
            _csPlayerCtrl.ActionState = EBattlePlayerActionState.eIdle;
            _eActionStage = ECastActionStage.eNone;
        }

        /// <summary>
        /// Only requests the trajectory stage; this skill spawns no projectile.
        /// </summary>
        public override void onSkillTrajStartEventHandle(SkillDynamicObject skillInfo)
        {
            sendSkillNextStageReq(skillInfo, ESkillStage.eTrajectory);
        }

        public override void Start()
        {
            base.Start();
        }

        /// <summary>
        /// Empty names are ignored. Without a preload manager nothing is stored, and later lookups
        /// for that name miss.
        /// </summary>
        private void addPreLoadEffect(string name)
        {
            if(string.IsNullOrEmpty(name))
            {
                return;
            }

            if (null != Singleton<Battle3DManager>.getInstance().preloadMgr)
            {
                GameObject objEffectPrefab = Singleton<Battle3DManager>.getInstance().preloadMgr.getPreloadedEffect(name);

                // The same effect name listed twice, or equal to _areaEffectName, overwrites the
                // earlier entry. A null prefab is still stored.
                _preLoadEffects[name] = objEffectPrefab;
            }
        }

        protected GameObject getPreLoadEffect(string name)
        {
            if(string.IsNullOrEmpty(name))
            {
                return null;
            }

            return _preLoadEffects[name];
        }

        /// <summary>
        /// Stores every cast effect name and the area effect name in _preLoadEffects; this must
        /// happen before castEffectProcess can find any effect.
        /// </summary>
        public override void initSkillEffectObjects()
        {
            base.initSkillEffectObjects();

            for (int i = 0; i < _castEffectNames.Count; ++i)
            {
                addPreLoadEffect(_castEffectNames[i]);
            }

            addPreLoadEffect(_areaEffectName);
        }
    }
}
