/*
 * Runs a melee skill on the client: it checks the target, plays the animation and cast effect, and
 * deals damage after a delay. onSkillStartEventHandle keeps or replaces the target, then either
 * resets the skill or requests the start stage. onSkillCastStartEventHandle picks a random
 * animation, faces the target, plays the animation and starts animationEventHandle over its
 * events. The "10000" key event records the cast pose, requests the cast stage and schedules
 * dealHurt after _fDelayHurt. Cast effect instances are built once in initSkillEffectObjects, kept
 * at the same indices as _animationList, reused on every cast and destroyed in OnDestroy.
 */
using battleBaseDefine;
using battleServer.database;
using battleServer.player;
using battleServer.skill;
using player;
using System;
using System.Collections;
using System.Collections.Generic;
using Utils;
using UnityEngine;

namespace battleClient.skillBehaviour
{
    //近战型
    public class MeleeSkillBehaviour : SkillBehaviourBase
    {
        /// <summary>
        /// Effect paths, one for each entry of _animationList at the same index;
        /// initSkillEffectObjects turns each into an instance in _castEffects.
        /// </summary>
        public List<string> _castEffectNameList;
        public List<int> _animationList;
        /// <summary>
        /// Picked with the same random index, clamped to the last entry. Example: with 3 animations
        /// and 1 bind point, all three animations use bind point 0.
        /// </summary>
        public List<string> _castEffectBindPoints;
        /// <summary>
        /// Seconds between the "10000" key event and dealHurt.
        /// </summary>
        public float _fDelayHurt;

        protected string _bindPoint = string.Empty;
        protected string _castEffectName = string.Empty;
        protected int _idAnim;
        private GameObject _objEffectCast;
        /// <summary>
        /// One instance for each entry of _castEffectNameList, or null for an empty path; this
        /// component owns them and destroys them in OnDestroy.
        /// </summary>
        private List<GameObject> _castEffects = new List<GameObject>();

        public override void Start()
        {
            base.Start();
        }

        /// <summary>
        /// During a cast an effect may be parented to a model bind point, so it may already be
        /// destroyed; Unity's overloaded null check skips those.
        /// </summary>
        void OnDestroy()
        {
            for (int i = 0; i < _castEffects.Count; i++)
            {
                GameObject go = _castEffects[i];
                if (go != null)
                {
                    UnityEngine.Object.Destroy(go);
                }
            }

            _castEffects.Clear();
        }

        public override void initSkillEffectObjects()
        {
            base.initSkillEffectObjects();

            // Without a preload manager no instances are made, _castEffects stays empty and no
            // cast shows an effect.
            if (Singleton<Battle3DManager>.getInstance().preloadMgr != null)
            {
                // Empty paths add a null slot, so every later effect keeps its index and stays
                // lined up with _animationList.
                for (int i = 0; i < _castEffectNameList.Count; i++)
                {
                    string effectPath = _castEffectNameList[i];
                    if (!string.IsNullOrEmpty(effectPath))
                    {
                        GameObject go = Singleton<Battle3DManager>.getInstance().preloadMgr.getPreloadedEffect(effectPath);
                        // Each component gets its own inactive copy, so it can be moved and
                        // replayed without touching the preloaded original.
                        GameObject newGo = GameObject.Instantiate(go);
                        UtilTools.SetLayerRecursive(newGo, LayerMask.NameToLayer("Bullets"));
                        newGo.SetActive(false);
                        _castEffects.Add(newGo);
                    }
                    else
                    {
                        _castEffects.Add(null);
                    }
                }
            }
        }

        public override void onSkillStartEventHandle(SkillDynamicObject skillInfo)
        {
            _objSkillDyna = skillInfo;
            SkillDataItem data = skillInfo.CfgData;
            // The fire distance is used both to check the current target and to pick a new one.
            float fContactRange = data.objRange.getFireDistance();

            {
                //判断选择的目标是否合法
                if (_idTarget != 0)
                {
                    // A target is kept only if it is not dead (or has no player data), has a
                    // transform and is within fContactRange. Otherwise the nearest enemy in that
                    // range replaces it, which may be 0.
                    PlayerDataBase targetData = Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(_idTarget);
                    if (targetData != null && targetData.isDead())
                    {
                        _idTarget = _csPlayerCtrl.getNearestTargetPlayer(ETargetSelectType.eEnemy, EBattlePlayerType.eNone, fContactRange);
                    }
                    else
                    {
                        Transform trfmPlayer = Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerTrfm(_idTarget);
                        if (trfmPlayer == null)
                        {
                            _idTarget = _csPlayerCtrl.getNearestTargetPlayer(ETargetSelectType.eEnemy, EBattlePlayerType.eNone, fContactRange);
                        }
                        else
                        {
                            Vector3 posTarget = trfmPlayer.position;
                            float fDistance = Vector3.Distance(_csPlayerCtrl.transform.position, posTarget);
                            if (fDistance > fContactRange)
                            {
                                _idTarget = _csPlayerCtrl.getNearestTargetPlayer(ETargetSelectType.eEnemy, EBattlePlayerType.eNone, fContactRange);
                            }
                        }
                    }
                }
                else
                {
                    _idTarget = _csPlayerCtrl.getNearestTargetPlayer(ETargetSelectType.eEnemy, EBattlePlayerType.eNone, fContactRange);
                }

                // With no target and a skill that needs one, the dynamic object is reset and no
                // start stage is requested, so the skill stops here. Skills marked NOT_NEED go on
                // with target 0.
                if (_idTarget == 0 && skillInfo.CfgData.iGoalNeed != (int)ETargetNeed.NOT_NEED)
                {
                    _objSkillDyna.reset();
                    return;
                }
            }
            sendSkillNextStageReq(skillInfo, ESkillStage.eStart);
        }

        public override void onSkillCastStartEventHandle(SkillDynamicObject skillInfo)
        {
            // Attack is used when _animationList is empty; in that case _bindPoint and
            // _objEffectCast keep their values from the previous cast.
            _idAnim = (int)EActionDefine.Attack;
            if (_animationList != null && _animationList.Count > 0)
            {
                _randomIndex = UnityEngine.Random.Range(0, _animationList.Count);
                // Random.Range with int bounds excludes the max, so the clamp never changes the
                // index for the non-empty lists that reach here.
                _randomIndex = Mathf.Clamp(_randomIndex, 0, _animationList.Count - 1);
                _idAnim = _animationList[_randomIndex];

                // Clamping keeps the index valid when there are fewer bind points than animations;
                // with an empty list the result is discarded by the next check.
                int iEffIndex = Mathf.Clamp(_randomIndex, 0, _castEffectBindPoints.Count - 1);
                if (_castEffectBindPoints.Count > 0)
                    _bindPoint = _castEffectBindPoints[iEffIndex];

                // Index i of _castEffects matches index i of _animationList; a missing or null
                // slot leaves this cast without an effect.
                if (_castEffects != null && _castEffects.Count > _randomIndex)
                {
                    _objEffectCast = _castEffects[_randomIndex];
                }
                else
                {
                    _objEffectCast = null;
                }
            }

            Transform trfmTarget = Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerTrfm(_idTarget);
            if (trfmTarget != null)
            {
                _csPlayerCtrl.LookAt(trfmTarget);
            }
            Model pModel = _csPlayerCtrl.ModelData;
            _csPlayerCtrl.ActionState = EBattlePlayerActionState.eSkilling;

            pModel.playAnimation(_idAnim, WrapMode.Once, 1.0f, 0.3f);

            // If the chosen animation has no events, the Attack animation's events drive the
            // stages, so the key and end events still fire.
            List<ModelAnimationEventData> acts = pModel.getAnimEvents(_idAnim);
            if (acts.Count == 0)
            {
                acts = pModel.getAnimEvents((int)EActionDefine.Attack);
            }
            StartCoroutine("animationEventHandle", acts);

            // 播放施法音效
            SkillBehaviourBase.playerSoundEffect(this.gameObject, _strActionSoundList, skillInfo.UUID, _fActionSoundDelay);

            Transform effectBindTransform = null;
            if (!_bindPoint.Equals(string.Empty))
            {
                effectBindTransform = _csPlayerCtrl.ModelData.getBp(_bindPoint);
            }
            else
            {
                effectBindTransform = _csPlayerCtrl.transform;
            }

            if (_animationList.Count > 0 && _objEffectCast != null)
            {
                if (!String.IsNullOrEmpty(_bindPoint))
                {
                    // Parented with zero local offset, so the effect follows that bone while it
                    // plays.
                    _objEffectCast.transform.SetParent(effectBindTransform);
                    _objEffectCast.transform.localPosition = Vector3.zero;
                    _objEffectCast.transform.localRotation = Quaternion.identity;
                }
                else
                {
                    // Without a bind point the effect is placed once in world space at the player
                    // root, facing the model when PlayerCtrl is set, and does not follow the
                    // player afterwards.
                    _objEffectCast.transform.position = effectBindTransform.position;
                    if (PlayerCtrl != null)
                        _objEffectCast.transform.rotation = PlayerCtrl.objPlayerModel.transform.rotation;
                    else
                        _objEffectCast.transform.localRotation = Quaternion.identity;
                }

                // The same instance comes back on later casts that pick this index, so the
                // component is added at most once and its mode is set to eAutoHide again before
                // each replay.
                AutoHideOrDestroyEffect ahode = _objEffectCast.GetComponent<AutoHideOrDestroyEffect>();
                if (ahode == null)
                {
                    ahode = _objEffectCast.AddComponent<AutoHideOrDestroyEffect>();
                }
                ahode._eType = AutoHideOrDestroyEffect.EType.eAutoHide;
                UtilTools.ReplayEffect(_objEffectCast.transform);
            }
        }

        /// <summary>
        /// Event times are measured from the animation start, so each wait is the gap since the
        /// previous event, never below zero. Example: events at 0.2, 0.5 and 0.9 seconds wait 0.2,
        /// 0.3 and 0.4.
        /// </summary>
        public IEnumerator animationEventHandle(List<ModelAnimationEventData> events)
        {
            if (events != null)
            {
                float fTime = 0;
                foreach (var v in events)
                {
                    yield return new WaitForSeconds(Mathf.Max(0, v.fTime - fTime));
                    fTime = v.fTime;

                    // 关键帧
                    if (v.strEventName == "10000")
                    {
                        _eActionStage = ECastActionStage.eBackSwing;
                        // Rotation and position are taken at the key frame, not at cast start, so
                        // any turning during the front swing counts.
                        _objSkillDyna.CastRotation = _csPlayerCtrl.transform.rotation;
                        _objSkillDyna.EffectAreaCenter = _csPlayerCtrl.transform.position;
                        // dealHurt runs _fDelayHurt seconds later, but the cast stage request
                        // below is sent at once.
                        Invoke("dealHurt", _fDelayHurt);

                        sendSkillNextStageReq(_objSkillDyna, ESkillStage.eCast);
                    }
                    else if (v.strEventName == "end")
                    {
                        // After the reset, the next event waits for its full fTime.
                        fTime = 0;

                        _csPlayerCtrl.ActionState = EBattlePlayerActionState.eIdle;
                        _eActionStage = ECastActionStage.eNone;
                        _csPlayerCtrl.standby(true);
                    }
                    else if (v.strEventName == "start")
                    {
                        _eActionStage = ECastActionStage.eFrontSwing;
                    }
                }
            }
        }

        /// <summary>
        /// Multi-target skills build an area at the player's position when dealHurt runs and shake
        /// the camera if enabled. Single-target skills send a hit request for _idTarget at
        /// _eEffectiveStage and shake only when a target exists, so target 0 produces neither.
        /// </summary>
        private void dealHurt()
        {
            SkillDataItem data = _objSkillDyna.CfgData;
            if (data.eTargetScopeType == ESKillTargetScopeType.eMulti)
            {
                createArea(_csPlayerCtrl.transform.position);
                if (_bCameraShake)
                {
                    BattleEventArgs args = BattleEventArgs.GetOne();
                    args.pos1 = _v3ShakeAmount;
                    args.fData1 = _fShakeTime;
                    BattleEventsManager.CallEvent(BattleEventID.CAMERA_SHAKE, args);
                }
            }
            else
            {
                if (_idTarget != 0)
                {
                    BattleEventArgs args = BattleEventArgs.GetOne();
                    args.iData1 = _objSkillDyna.UUID;
                    args.iData2 = _idTarget;
                    args.skillStage = _eEffectiveStage;
                    BattleEventsManager.CallEvent(BattleEventID.SKILL_ADD_HIT_TARGET_REQUEST, args);

                    if (_bCameraShake)
                    {
                        BattleEventArgs args1 = BattleEventArgs.GetOne();
                        args1.pos1 = _v3ShakeAmount;
                        args1.fData1 = _fShakeTime;
                        BattleEventsManager.CallEvent(BattleEventID.CAMERA_SHAKE, args1);
                    }
                }
            }
        }
    }
}
