/*
 * Drives a blink skill on the battle client that teleports the caster next to a target. Skill
 * start picks the nearest target within the fire distance, resets the skill when there is none,
 * and records the caster's position. Cast start chooses a random animation with up to two effects,
 * faces the target and plays the animation. A coroutine then walks the animation's events, where
 * "10000" and "9999" blink and deal the hit in an order set by _bBlinkRightNow and
 * _isMutiKeyFrame. At skill end the caster is put back at the recorded position when _bNeedGoBack
 * is set.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using battleClient.playerControl;
using player;
using battleServer.player;
using Utils;
using battleServer.database;
using battleServer.skill;
using battleBaseDefine;

namespace battleClient.skillBehaviour
{
    //瞬移技能
    public class BlinkSkillBehaviour : SkillBehaviourBase
    {
        /// <summary>
        /// The bind point, effect time and animation lists are read with one random index, so they
        /// need at least as many entries as _animationList.
        /// </summary>
        public List<string> _castEffectNames;               //施放的特效名
        public List<string> _castEffectBindPoints;          //施放的特效挂接点
        /// <summary>
        /// Second effect set, spawned alongside the first. When its bind point list is shorter, the
        /// effect gets an empty bind point and stays unparented.
        /// </summary>
        public List<string> _castEffectNames1 = new List<string>();               //施放的特效名 第二部分
        public List<string> _castEffectBindPoints1 = new List<string>();               //施放的特效挂接点 第二部分
        public List<float> _effectsTime;                    //施放的特效时间
        public List<int> _animationList;                    //施放时的动作
        /// <summary>
        /// When true, the caster blinks as soon as the cast starts, the "9999" event blinks again
        /// and "10000" deals the hit.
        /// </summary>
        public bool _bBlinkRightNow;                        //是否马上瞬移
        public float _fMoveSpeedRatio = 1;                  //技能的移动比例
        /// <summary>
        /// When true, skill end returns the caster to where it stood at skill start.
        /// </summary>
        public bool _bNeedGoBack = true;                    //是否需要瞬移回原处
        /// <summary>
        /// Front stops 2 units short of the target on the caster's side; otherwise the caster lands
        /// 2 units past the target and turns back to face it.
        /// </summary>
        public bool _isPositionFront = true;               //停留在目标的前面还是后面
        //是否为多个关键帧处理相同的处理

        public bool _isMutiKeyFrame = false;

        private List<GameObject> _preLoadEffects = new List<GameObject>();  //预加载的特效内容
        private List<GameObject> _preLoadEffects1 = new List<GameObject>();  //预加载的特效内容 第二部分
        private GameObject _objEffectCast;
        private GameObject _objEffectCast1;
        private float _destroyEffectTime;
        private int _idAnim;
        private string _bindPoint = string.Empty;
        /// <summary>
        /// Saved at skill start, before any blink, for the return at skill end.
        /// </summary>
        private Vector3 _v3OldPosition = new Vector3(0,0,0);

        public BlinkSkillBehaviour()
            : base()
        {

        }

        //初始化
        public override void Start()
        {
            base.Start();
        }

        //初始化技能特殊Object
        public override void initSkillEffectObjects()
        {
            base.initSkillEffectObjects();
            if (Singleton<Battle3DManager>.getInstance().preloadMgr != null)
            {
                // _preLoadEffects keeps the order of _castEffectNames, so it lines up with the
                // animation index.
                for (int i = 0; i < _castEffectNames.Count; i++)    //施放时特效的预加载
                {
                    GameObject objEffect = Singleton<Battle3DManager>.getInstance().preloadMgr.getPreloadedEffect(_castEffectNames[i]);
                    _preLoadEffects.Add(objEffect);
                }
                for (int i = 0; i < _castEffectNames1.Count; i++)    //施放时特效的预加载
                {
                    // Empty names add a null slot, so in the second set an effect index matches its
                    // bind point index.
                    if (!string.IsNullOrEmpty(_castEffectNames1[i]))
                    {
                        GameObject objEffect = Singleton<Battle3DManager>.getInstance().preloadMgr.getPreloadedEffect(_castEffectNames1[i]);
                        _preLoadEffects1.Add(objEffect);
                    }
                    else
                    {
                        _preLoadEffects1.Add(null);
                    }
                }
            }
        }

        //响应技能开始
        public override void onSkillStartEventHandle(SkillDynamicObject skillInfo)
        {
            _objSkillDyna = skillInfo;
            SkillDataItem skillData = skillInfo.CfgData;
            SkillAreaRule rangeData = skillData.objRange;

            float fDistance = rangeData.getFireDistance();
            ETargetSelectType eTargetType = skillData.eStartTargetType;
            if (eTargetType == ETargetSelectType.eNull)
                eTargetType = ETargetSelectType.eEnemy;

            _idTarget = _csPlayerCtrl.getNearestTargetPlayer(eTargetType, EBattlePlayerType.eNone, fDistance);
            // With no target in range, the skill is reset and no stage request is sent.
            if (_idTarget == 0)
            {
                _objSkillDyna.reset();
                return;
            }

            _v3OldPosition = _csPlayerCtrl.transform.position;

            sendSkillNextStageReq(skillInfo, ESkillStage.eStart); //发送去下一技能状态请求
        }


        private void testTimeScale()
        {
            // Sets Unity's global time scale back to normal, which affects every object in the
            // scene.
            Time.timeScale = 1;
        }

        //响应释放开始
        public override void onSkillCastStartEventHandle(SkillDynamicObject skillInfo)
        {
            _idAnim = (int)EActionDefine.Attack;
            _objEffectCast = null;
            // The second effect and its bind point are local to this cast.
            GameObject objEffectCast1 = null;
            string bindPoint1 = string.Empty;
            if (_animationList != null && _animationList.Count > 0)         //当_animationList不为空时，随机播放其中一个动作
            {
                int nIndex = UnityEngine.Random.Range(0, _animationList.Count);
                _idAnim = _animationList[nIndex];
                _bindPoint = _castEffectBindPoints[nIndex];
                _destroyEffectTime = _effectsTime[nIndex];
                // Both effect sets fall back to their last entry when the index runs past them: 3
                // animations and 2 effects give index 2 the effect at index 1.
                if (_preLoadEffects.Count > 0 && nIndex < _preLoadEffects.Count)
                    _objEffectCast = _preLoadEffects[nIndex];
                else if (_preLoadEffects.Count > 0 && nIndex >= _preLoadEffects.Count) //使相对倒数第二个间的动画每次都使用最后一个特效
                    _objEffectCast = _preLoadEffects[_preLoadEffects.Count - 1];

                if(_castEffectBindPoints1.Count > nIndex)
                {
                    bindPoint1 = _castEffectBindPoints1[nIndex];
                }
                if (_preLoadEffects1.Count > 0 && nIndex < _preLoadEffects1.Count)
                    objEffectCast1 = _preLoadEffects1[nIndex];
                else if (_preLoadEffects1.Count > 0 && nIndex >= _preLoadEffects1.Count) //使相对倒数第二个间的动画每次都使用最后一个特效
                    objEffectCast1 = _preLoadEffects1[_preLoadEffects1.Count - 1];
            }

            // The target may have gone since skill start, so it is checked before turning to it.
            Transform trfmTarget = Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerTrfm(_idTarget);
            if (trfmTarget != null)
                _csPlayerCtrl.LookAt(trfmTarget.position);

            //特效
            if (_objEffectCast != null)
            {
                // Effects spawn at the bind point with the caster's rotation and are parented only
                // when a bind point name is set. Both sets use the same lifetime.
                Transform trbp = _csPlayerCtrl.ModelData.getBp(_bindPoint);
                GameObject objEffect = GameObject.Instantiate(_objEffectCast, trbp.position, _csPlayerCtrl.transform.rotation);
                if(objEffect != null)
                {
                    AutoDestroy dest = objEffect.AddComponent<AutoDestroy>();
                    dest.Duration = _destroyEffectTime;
                }
                if (_bindPoint != string.Empty)
                {
                    objEffect.transform.parent = trbp;
                }
            }

            //另外的特效
            if (objEffectCast1 != null)
            {
                Transform trbp = _csPlayerCtrl.ModelData.getBp(bindPoint1);
                GameObject objEffect = GameObject.Instantiate(objEffectCast1, trbp.position, _csPlayerCtrl.transform.rotation);
                if (objEffect != null)
                {
                    AutoDestroy dest = objEffect.AddComponent<AutoDestroy>();
                    dest.Duration = _destroyEffectTime;
                }
                if (bindPoint1 != string.Empty)
                {
                    objEffect.transform.parent = trbp;
                }
            }

            Model model = _csPlayerCtrl.ModelData;
            // The skilling state is set before any blink; dealHurt sets it back to idle.
            _csPlayerCtrl.ActionState = EBattlePlayerActionState.eSkilling;

            //立刻瞬移
            if (_bBlinkRightNow)
                BlinkToTarget(_idTarget);

            //播放动画

            model.playAnimationsAndReset(new int[] { _idAnim }, 0, 0.3f);

            // When the chosen animation has no events, the Move animation's events are used so a
            // keyframe still fires.
            List<ModelAnimationEventData> events = model.getAnimEvents(_idAnim);
            if(events.Count == 0)
            { //如果没有事件，则用走路事件替代
                events = model.getAnimEvents((int)EActionDefine.Move);
            }
            StartCoroutine("animationEventHandle", events);

            //声效
            playerSoundEffect(this.gameObject, _strActionSoundList, skillInfo.UUID, _fActionSoundDelay);
        }

        /// <summary>
        /// Events are handled in list order, each waiting the gap since the previous fTime: 0.2 and
        /// 0.5 wait 0.2, then 0.3 seconds.
        /// </summary>
        public IEnumerator animationEventHandle(List<ModelAnimationEventData> events)
        {
            if (events != null)
            {
                float fTime = 0;
                foreach (ModelAnimationEventData eventTmp in events)
                {
                    yield return new WaitForSeconds(eventTmp.fTime - fTime);
                    fTime = eventTmp.fTime;
                    if (eventTmp.strEventName == "10000")
                    {
                        // In immediate or multi-keyframe mode, "10000" only deals the hit, so each
                        // such event deals one. Otherwise it blinks, and BlinkToTarget then deals
                        // the hit.
                        if (_bBlinkRightNow || _isMutiKeyFrame)
                        {
                            //处理伤害
                            dealHurt(_idTarget);
                        }
                        else
                        {
                            BlinkToTarget(_idTarget);
                        }
                    }else if(eventTmp.strEventName == "9999" && (_bBlinkRightNow || _isMutiKeyFrame))
                    {
                        BlinkToTarget(_idTarget);
                    }

                }
            }
        }

        //瞬移到目标
        private void BlinkToTarget(int idTarget)
        {
            Vector3 vpos;
            bool bUseTarget = false;
            if (idTarget != 0)
            {
                Transform trTarget = Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerTrfm(idTarget);
                if (trTarget != null)
                {
                    bUseTarget = true;
                    // The offset uses the caster's facing, which points at the target after cast
                    // start. Facing +Z with the target at (0,0,10), front gives (0,0,8) and behind
                    // gives (0,0,12).
                    if (_isPositionFront)
                    {
                        vpos = trTarget.position -  _csPlayerCtrl.transform.forward * 2;
                        _csPlayerCtrl.transform.position = vpos;
                    }
                    else //停留在目标身后，并转到目标
                    {
                        vpos = trTarget.position  + _csPlayerCtrl.transform.forward * 2;
                        _csPlayerCtrl.transform.position = vpos;
                        _csPlayerCtrl.LookAt(trTarget.position);
                    }
                    UnityEngine.AI.NavMeshAgent nma = GetComponent<UnityEngine.AI.NavMeshAgent>();
                    //如果目前场景中英雄还带有UnityEngine.AI.NavMeshAgent组件，首先先将英雄warp下，以改变内部中心点为当前位置
                    //（不执行此措施，受击单位自身指定setXY会有错误变动）
                    if (nma != null)
                    {
                        nma.Warp(vpos);
                    }
                }
            }
            //此目标不存在则，技能无效
            if(!bUseTarget)
                _objSkillDyna.reset();
            // The hit follows the blink only in the plain mode; the other modes leave it to the
            // "10000" event.
            if (!_bBlinkRightNow && !_isMutiKeyFrame)
            {
                dealHurt(idTarget);
            }
        }

        //处理伤害，以及后续内容
        private void dealHurt(int idTarget)
        {
            // The caster goes back to idle before the hit request, which names the target stored
            // at skill start.
            _csPlayerCtrl.ActionState = EBattlePlayerActionState.eIdle;
            BattleEventArgs args = BattleEventArgs.GetOne();
            args.iData1 = _objSkillDyna.UUID;
            args.iData2 = _idTarget;
            args.skillStage = _eEffectiveStage;
            BattleEventsManager.CallEvent(BattleEventID.SKILL_ADD_HIT_TARGET_REQUEST, args);

            //抖屏
            if (_bCameraShake)
            {
                BattleEventArgs args1 = BattleEventArgs.GetOne();
                args1.pos1 = _v3ShakeAmount;
                args1.fData1 = _fShakeTime;
                BattleEventsManager.CallEvent(BattleEventID.CAMERA_SHAKE, args1);
            }

            sendSkillNextStageReq(_objSkillDyna, ESkillStage.eCast);//发送去下一技能状态请求
        }

        //技能在轨迹开始的时候调用的函数。注释：本方法调用时认为本技能已命中
        public override void onSkillTrajStartEventHandle(SkillDynamicObject skillInfo)
        {
            // Only requests the eTrajectory stage for the stored skill.
            sendSkillNextStageReq(_objSkillDyna, ESkillStage.eTrajectory);//发送追下一技能状态请求
        }


        //技能结束时调用的函数
        public override void onSkillEndEventHandle(SkillDynamicObject skillInfo)
        {
            base.onSkillEndEventHandle(skillInfo);
            // The base end handling runs before the caster is moved back.
            if (_bNeedGoBack)
            {
                _csPlayerCtrl.transform.position = _v3OldPosition;
            }
        }

        
    }
}
