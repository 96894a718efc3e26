/*
 * Drives a charge skill on the battle client. At skill start it picks a destination: a nearby
 * target's position, or a point the fire distance ahead. At cast start it plays a looping
 * animation, an effect and a sound, then moves the caster there with iTween, either at once or on
 * the animation's "10000" event. During the move, a trigger box added to the caster reports
 * contacts through OnTriggerEnter, a timed Invoke ends the charge, and a self-rescheduling Invoke
 * leaves rows of footprint effects. Arrival, by timer or by touching the locked target, sends the
 * hit request, an optional camera shake and the eCast stage request, then returns the caster to
 * standby.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Utils;
using player;
using battleClient.playerControl;
using battleServer.player;
using battleServer.database;
using battleServer.skill;
using battleBaseDefine;

namespace battleClient.skillBehaviour
{
    //突进技能
    public class AssualtSkillBehaviour : SkillBehaviourBase
    {
        /// <summary>
        /// The animation, bind point and effect time lists are read with one random index in
        /// onSkillCastStartEventHandle, so _effectsTime and _castEffectBindPoints need at least as
        /// many entries as _animationList.
        /// </summary>
        public List<string> _castEffectNames;               //施放的特效名
        public List<float> _effectsTime;                    //施放的特效时间
        public List<int> _animationList;                    //施放时的动作
        public List<string> _castEffectBindPoints;          //施放时的特效挂接点
        /// <summary>
        /// When true, the move waits for the animation event named "10000" instead of starting at
        /// cast start.
        /// </summary>
        public bool _bKeyFrameToRun = false;                //是否到了关键帧执行
        public string _footprintsEffect;
        /// <summary>
        /// Footprints per row, spaced one world unit apart along the caster's right axis; zero or
        /// less turns footprints off.
        /// </summary>
        public int _footprintsNum = 0;
        public float _footprintsSpacing = 0;
        /// <summary>
        /// Distance between footprint rows; it is divided by the caster's MoveSpeed to get the
        /// delay between rows.
        /// </summary>
        public float _footprintsCreateDistance = 0;
        /// <summary>
        /// Passed to iTween as the move speed and used as the divisor for the charge duration.
        /// </summary>
        public float _fMoveSpeedRatio = 1;
        /// <summary>
        /// When set, onSkillHitTarget drags each hit target along the charge direction.
        /// </summary>
        public bool _bFolowTarget = false;

        private List<GameObject> _preLoadEffects = new List<GameObject>();  //预加载的特效内容
        private GameObject _objEffectCast;
        private GameObject _objEffect;
        private float _destroyEffectTime;
        private int _idAnim;
        private string _bindPoint = string.Empty;
        private BoxCollider _boxCollider;
        /// <summary>
        /// Records that a hit was reported or the charge ended, so a later trigger or timer does
        /// not send a second hit and the keyframe coroutine does not start a move.
        /// </summary>
        private bool _bCollideTarget = false;
        private GameObject _objFootprintEffect;
        /// <summary>
        /// Set on arrival; it stops createFootprint from rescheduling itself.
        /// </summary>
        private bool _isReachTarget = false;

        /// <summary>
        /// Time.time at which the charge should arrive, and the caster's MoveSpeed when it began;
        /// onSkillHitTarget uses both to predict how far to drag a target.
        /// </summary>
        private float _fAssaultEndTime;
        private float _fAssaultSpeed;
        /// <summary>
        /// Copied from the config's iGoalNeed and selects between locked-target and contact hit
        /// handling.
        /// </summary>
        private bool _bNeedTarget = true;
        /// <summary>
        /// Charge destination chosen at skill start and reused at cast start.
        /// </summary>
        private Vector3 _v3Position = new Vector3(0,0,0);

        public AssualtSkillBehaviour()
            : base()
        {

        }

        //初始化
        public override void Start()
        {
            base.Start();
        }

        //响应技能开始
        public override void onSkillStartEventHandle(SkillDynamicObject skillInfo)
        {
            // Cleared for each new skill so this charge lays footprints again.
            _isReachTarget = false;

            _objSkillDyna = skillInfo;
            SkillDataItem skillData = skillInfo.CfgData;
            SkillAreaRule rangeData = skillData.objRange;
            if(skillData.iGoalNeed == (int)EGoalNeedType.eYes)
            {
                _bNeedTarget = true;
            }
            else
            {
                _bNeedTarget = false;
            }
            // The fire distance bounds the target search and is the charge length when no target
            // is found.
            float fDistance = rangeData.getFireDistance();
           
            if(_bNeedTarget)
            {
               ETargetSelectType eTargetType = skillData.eStartTargetType;
               // An unset start target type counts as enemies.
               if(eTargetType == ETargetSelectType.eNull)
                    eTargetType = ETargetSelectType.eEnemy;
                _idTarget = _csPlayerCtrl.getNearestTargetPlayer(eTargetType, EBattlePlayerType.eNone, fDistance);
          
                // Default destination until a target transform is found.
                _v3Position = _csPlayerCtrl.transform.position; //目标不存在，就是用当前位置
                if (_idTarget != 0)
                {
                    Transform trfmTarget = Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerTrfm(_idTarget);
                    if(trfmTarget != null)
                        _v3Position = trfmTarget.position;  //目标存在，则是位置是目标当前位置
                }
                else
                {
                    //远距离搜寻目标，用以指向
                    int idLongTarget = _csPlayerCtrl.getNearestTargetPlayer(eTargetType, EBattlePlayerType.eNone, 9999);
                    if(idLongTarget != 0)
                    {
                        Transform trfmTarget = Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerTrfm(idLongTarget);
                        _csPlayerCtrl.transform.LookAt(trfmTarget);
                    }

                    // The long search only turns the caster toward a distant target. The
                    // destination is still fDistance ahead along the new facing, e.g. at the
                    // origin facing +Z with fDistance 5 it is (0,0,5).
                    _v3Position = _csPlayerCtrl.transform.forward * fDistance + _csPlayerCtrl.transform.position;
                }
            }
            else
            {
                _v3Position = _csPlayerCtrl.transform.forward * fDistance + _csPlayerCtrl.transform.position;
            }
            sendSkillNextStageReq(skillInfo, ESkillStage.eStart); //发送去下一技能状态请求
        }

        //响应释放开始
        public override void onSkillCastStartEventHandle(SkillDynamicObject skillInfo)
        {
            _idAnim = (int)EActionDefine.Attack;
            _objEffectCast = null;
            if (_animationList != null && _animationList.Count > 0)         //当_animationList不为空时，随机播放其中一个动作
            {
                // Random.Range with int bounds excludes the upper bound, so nIndex is always a
                // valid index of _animationList.
                int nIndex = UnityEngine.Random.Range(0, _animationList.Count);
                _idAnim = _animationList[nIndex];
                _bindPoint = _castEffectBindPoints[nIndex];
                _destroyEffectTime = _effectsTime[nIndex];
                // When there are fewer preloaded effects than animations, the extra indices reuse
                // the last effect: 3 animations and 2 effects give index 2 the effect at index 1.
                // With no preloaded effects there is no cast effect.
                if (_preLoadEffects.Count > 0 && nIndex < _preLoadEffects.Count)
                    _objEffectCast = _preLoadEffects[nIndex];
                else if (_preLoadEffects.Count > 0 && nIndex >= _preLoadEffects.Count) //使相对倒数第二个间的动画每次都使用最后一个特效
                    _objEffectCast = _preLoadEffects[_preLoadEffects.Count - 1];
            }

            // The caster turns to the destination, and that rotation is stored on the skill so
            // onSkillHitTarget can later use it as the charge direction.
            _csPlayerCtrl.LookAt(_v3Position);
            skillInfo.CastRotation = _csPlayerCtrl.transform.rotation;
            Model model = _csPlayerCtrl.ModelData;
            _csPlayerCtrl.ActionState = EBattlePlayerActionState.eSkilling;

            //播放动画
            model.playAnimation(_idAnim, WrapMode.Loop, 1, 0.3f);

            //关键帧
            if (_bKeyFrameToRun)
            {
                // When the chosen animation has no events, the Move animation's events are used so
                // the keyframe can still fire.
                List<ModelAnimationEventData> events = model.getAnimEvents(_idAnim);
                if(events.Count == 0)
                { //如果没有事件，则用走路事件替代
                    events = model.getAnimEvents((int)EActionDefine.Move);
                }
                // The coroutine is started by name, with the event list as its single argument.
                StartCoroutine("animationEventHandle", events);
            }
            else
            {
                //设置目标对象
                AssaultToTarget(_v3Position);
            }

            //声效
            playerSoundEffect(this.gameObject, _strActionSoundList, skillInfo.UUID, _fActionSoundDelay);
            _bCollideTarget = false;

            //特效
            if(_objEffectCast != null)
            {
                // The effect spawns at the bind point with the caster's rotation. It is parented
                // only when a bind point name is set, and AutoDestroy removes it after the chosen
                // effect time.
                Transform trbp = _csPlayerCtrl.ModelData.getBp(_bindPoint);
                GameObject objEffect = GameObject.Instantiate(_objEffectCast, trbp.position, _csPlayerCtrl.transform.rotation);
                if(_bindPoint != string.Empty)
                {
                    objEffect.transform.parent = trbp;
                }
                AutoDestroy dest = objEffect.AddComponent<AutoDestroy>();
                dest.Duration = _destroyEffectTime;
            }
        }

        /// <summary>
        /// Walks the events in list order, waiting the gap since the previous fTime (events at 0.2
        /// and 0.5 wait 0.2, then 0.3 seconds). The "10000" event starts the move unless a hit is
        /// already recorded.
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
                    if (eventTmp.strEventName == "10000" && !_bCollideTarget)
                    {
                        AssaultToTarget(_v3Position);
                    }
                }
            }
        }

        //设置移动路径
        private void AssaultToTarget(Vector3 _targetPos)
        {

            //设置碰撞器
            _boxCollider = _csPlayerCtrl.gameObject.AddComponent<BoxCollider>();
            // The trigger box is the range Width wide, 2 high and 1 deep, centred 1 unit up so it
            // spans from the feet to a height of 2.
            _boxCollider.size = new Vector3(_objSkillDyna.CfgData.objRange.Width, 2, 1);
            _boxCollider.center = new Vector3(0,1, 0);
            _boxCollider.isTrigger = true;

            // The destination goes through getValidFootholdPositionExpensive with the range
            // Length, then iTween moves the caster there linearly at _fMoveSpeedRatio units per
            // second, following the time scale.
            Vector3 vPosFinal = _csPlayerCtrl.getValidFootholdPositionExpensive(_targetPos, _objSkillDyna.CfgData.objRange.Length);

            //向目标位置移动
            iTween.MoveTo(this.gameObject, iTween.Hash("speed", _fMoveSpeedRatio,
                        "position", vPosFinal, "easetype", iTween.EaseType.linear,
                        "ignoretimescale", false));

            //计算出移动时间
            float fTimeMove = Vector3.Distance(_csPlayerCtrl.transform.position, _targetPos) / _fMoveSpeedRatio;
            // The end timer is distance over speed, measured to the requested position: 6 units at
            // ratio 3 give 2 seconds. AssaultToTargetCallback then runs whether or not anything
            // was hit. The first footprint row waits one interval, e.g. distance 2 at MoveSpeed 4
            // gives 0.5 seconds.
            Invoke("AssaultToTargetCallback", fTimeMove);

            //创建脚印特效
            Invoke("createFootprint", _footprintsCreateDistance / _csPlayerCtrl.MoveSpeed);
            // Saved for onSkillHitTarget's drag prediction.
            _fAssaultSpeed = _csPlayerCtrl.MoveSpeed;
            _fAssaultEndTime = Time.time + fTimeMove;
        }

        //创建脚印
        private void createFootprint()
        {
            // With no row count or no loaded footprint effect, nothing is drawn and the chain
            // stops.
            if (_footprintsNum <= 0)
                return;
            if (_objFootprintEffect == null)
                return;
            Vector3 v3FootPrintPos = _csPlayerCtrl.ModelData.getBp("bp_root").position;
      
            List<Vector3> lstFootPrintPos = new List<Vector3>();
            // Row offsets are centred on the root bind point: 3 footprints give -1, 0 and 1, and 2
            // give -0.5 and 0.5, in world units along the caster's right axis.
            float fHfootprint = -1 * (_footprintsNum - 1) / 2.0f;     //脚印的分布X轴的偏移半长度
            for (int i = 0; i < _footprintsNum; i++)
            {
                Vector3 v3PosFootTmp = (fHfootprint + i) * _csPlayerCtrl.transform.right + v3FootPrintPos;
                GameObject ObjFootprintTmp = GameObject.Instantiate(_objFootprintEffect, v3PosFootTmp, _csPlayerCtrl.transform.rotation);
                AutoDestroy dest = ObjFootprintTmp.AddComponent<AutoDestroy>();
                // Each footprint lasts 4 seconds.
                dest.Duration = 4;
            }

            //每隔一段距离创建一个脚印特效
            if (!_isReachTarget)
            {
                // Reschedules itself with the current MoveSpeed, so speed changes alter the
                // spacing in time.
                Invoke("createFootprint", _footprintsCreateDistance / _csPlayerCtrl.MoveSpeed);
            }
        }

        //移动到目标的回调
        private void AssaultToTargetCallback()
        {
            // Lays a row at the end point before setting the flag, so any row already scheduled is
            // the last.
            createFootprint();
            _isReachTarget = true;
            // In locked-target mode this can run twice, from OnTriggerEnter and from the timer;
            // the _bCollideTarget check lets only the first run send the hit and reset.
            if (_bNeedTarget)
            {
                if (!_bCollideTarget)
                {
                    _bCollideTarget = true;
                    Destroy(_boxCollider);

                    // The hit area is centred where the caster stopped.
                    _objSkillDyna.EffectAreaCenter = _csPlayerCtrl.transform.position;

                    BattleEventArgs args = BattleEventArgs.GetOne();
                    args.iData1 = _objSkillDyna.UUID;
                    // The hit is reported against the locked target chosen at skill start.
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

                    ResetPlayerData();
                }
            }
            else
            {
                // Without a locked target, hits were already reported on contact, so arrival only
                // removes the trigger box and ends the skill.
                Destroy(_boxCollider);
                ResetPlayerData();
                
            }
        }

        //重置设置
        private void ResetPlayerData()
        {
            // Sends the eCast stage request, restores normal move speed and puts the caster back
            // in standby.
            sendSkillNextStageReq(_objSkillDyna, ESkillStage.eCast);//发送下一技能状态请求
            _csPlayerCtrl.setMoveSpeedRatio(1);
            _csPlayerCtrl.standby(true);
        }

        /// <summary>
        /// Unity trigger callback that reacts to contacts of the box added during the charge.
        /// </summary>
        void OnTriggerEnter(Collider other)
        {
            // Contacts are ignored before any skill has started, and when the caster's last cast
            // skill is not this one.
            if (_objSkillDyna == null)
                return;
            if (_csPlayerCtrl.idSkillLastCast != _objSkillDyna.UUID)
                return;

            if (other.transform.parent == _csPlayerCtrl.transform) //忽略和当前玩家碰撞器的碰撞
            {
                return;
            }
            if(_bNeedTarget)
            {
                //由于目标指向的碰撞, 这里捕获其他英雄碰撞后中断锁定的目标
                if (other.transform.parent == null)
                    return;
                GameObject objPlayer = other.transform.parent.gameObject;
                BattlePlayerController ctrlPlayer = objPlayer.GetComponent<BattlePlayerController>();
                if (ctrlPlayer != null && ctrlPlayer.idPlayer == _idTarget)
                {
                    // Touching the locked target ends the charge early as an arrival, with its hit.
                    AssaultToTargetCallback();
                }
            }
            else
            {
                // Without a locked target, any collider whose parent has a BattlePlayerController
                // is a candidate, and the charge continues after a hit.
                Transform trfmTmp = other.transform.parent;
                if (trfmTmp != null)
                {
                    BattlePlayerController ctrlPlayer = trfmTmp.gameObject.GetComponent<BattlePlayerController>();
                    if (ctrlPlayer != null)
                    {
                        PlayerDataBase playerData = Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(_objSkillDyna.idPlayer);
	                    PlayerDataBase targetPlayerData = Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(ctrlPlayer.idPlayer);
	                    ETargetSelectType eTargetType = _objSkillDyna.CfgData.eStartTargetType;
	                    if(eTargetType == ETargetSelectType.eNull)
	                        eTargetType = ETargetSelectType.eEnemy;
	                    // Only the enemy target type registers hits here, and only against players
	                    // of another camp; other target types never report a contact hit.
	                    if(eTargetType == ETargetSelectType.eEnemy && targetPlayerData.UserCamp != playerData.UserCamp)
	                    {
                            // Marks the hit so the keyframe coroutine will not start a move
                            // afterwards. Each later contact still sends its own request.
                            _bCollideTarget = true;
                            _objSkillDyna.EffectAreaCenter = _csPlayerCtrl.transform.position;

                            BattleEventArgs args = BattleEventArgs.GetOne();
                            args.iData1 = _objSkillDyna.UUID;
                            args.iData2 = ctrlPlayer.idPlayer;
                            args.skillStage = _eEffectiveStage;
                            BattleEventsManager.CallEvent(BattleEventID.SKILL_ADD_HIT_TARGET_REQUEST, args);
	                    }
                    }
                }
            }
        }

        //技能在轨迹开始的时候调用的函数。注释：本方法调用时认为本技能已命中
        public override void onSkillTrajStartEventHandle(SkillDynamicObject skillInfo)
        {
            // Only requests the eTrajectory stage for the stored skill.
            sendSkillNextStageReq(_objSkillDyna, ESkillStage.eTrajectory);//发送追下一技能状态请求
        }

        //技能击中目标的时候调用的函数
        public override void onSkillHitTarget(int idTarget)
        {
            // The base handling runs first, whether or not the target is dragged.
            base.onSkillHitTarget(idTarget);
            if (!_bFolowTarget)
                return;

            Transform tfTarget = Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerTrfm(idTarget);
            if(tfTarget == null)
            {
                LogSys.Log("目标不存在");
                return;
            }
            BattlePlayerController targetPlayerCtrl = tfTarget.GetComponent<BattlePlayerController>();
            if(targetPlayerCtrl == null)
                return;
            //预判目标将要移动的距离
            float fLeftTime = _fAssaultEndTime - Time.time;
            // The remaining charge time times the saved speed gives the drag distance: 0.5 s left
            // at speed 4 is 2 units.
            float fPredictDistance = _fAssaultSpeed * fLeftTime;
            //根据施放时的方向，预判下一个位置
           Vector3 vRotation  =  _objSkillDyna.CastRotation.eulerAngles;
           float fRotationY = vRotation.y;
           // The cast yaw gives a direction in the XZ plane, sin for X and cos for Z. A yaw of 90
           // degrees moves along +X, and 0 along +Z.
           float radian = fRotationY * Mathf.PI / 180;
           float PredictMoveX = Mathf.Sin(radian) * fPredictDistance;
           float PredictMoveZ = Mathf.Cos(radian) * fPredictDistance;
           Vector3 vPredictMove = new Vector3(PredictMoveX,0,PredictMoveZ);
           Vector3 vPredict = tfTarget.position + vPredictMove;

           // The predicted point goes through the target's own foothold check, then iTween moves
           // the target linearly at the caster's saved speed.
           Vector3 vValidPos = targetPlayerCtrl.getValidFootholdPositionExpensive(vPredict,_objSkillDyna.CfgData.objRange.Length);
           iTween.MoveTo(tfTarget.gameObject, iTween.Hash("speed", _fAssaultSpeed,
                        "position", vValidPos, "easetype", iTween.EaseType.linear,
                        "ignoretimescale", false));
           // The target stays in the skilling state until ResetHitTarget runs after the remaining
           // charge time.
           targetPlayerCtrl.ActionState = EBattlePlayerActionState.eSkilling;
           StartCoroutine(ResetHitTarget(idTarget, fLeftTime));
        }

        /// <summary>
        /// Looks the target up again after the wait, since it may have been removed, and returns it
        /// to standby unless it is dead.
        /// </summary>
        private IEnumerator ResetHitTarget(int idTarget,float leftTime)
        {
            yield return new WaitForSeconds(leftTime);
            Transform tfTarget = Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerTrfm(idTarget);
            if (tfTarget == null)
            {
                LogSys.Log("目标不存在");
                yield break;
            }
            BattlePlayerController targetPlayerCtrl = tfTarget.GetComponent<BattlePlayerController>();
            if (targetPlayerCtrl == null)
                yield break;
            //如果目标已经死亡，则不重制他的状态
            if (!targetPlayerCtrl.Dead)
            {
                targetPlayerCtrl.standby(true);
            }

        }

        //初始化技能特殊Object
        public override void initSkillEffectObjects()
        {
            // Effects are fetched only when a preload manager exists. _preLoadEffects keeps the
            // order of _castEffectNames, so it lines up with the animation index.
            base.initSkillEffectObjects();
            if (Singleton<Battle3DManager>.getInstance().preloadMgr != null)
            {
                if (!string.IsNullOrEmpty(_footprintsEffect))
                {
                    _objFootprintEffect = Singleton<Battle3DManager>.getInstance().preloadMgr.getPreloadedEffect(_footprintsEffect);
                }
                for (int i = 0; i < _castEffectNames.Count; i++)    //施放时特效的预加载
                {
                    GameObject objEffect = Singleton<Battle3DManager>.getInstance().preloadMgr.getPreloadedEffect(_castEffectNames[i]);
                    _preLoadEffects.Add(objEffect);
                }
            }
        }
    }
}
