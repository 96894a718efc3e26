/*
 * Runs a hook skill. The caster aims at a point or a nearby target, plays the cast, and flies a
 * hook object outward while a pooled chain is drawn behind it. The hook, and any movable target it
 * caught, is then pulled back. initSkillEffectObjects builds the chain pool once. The start, cast
 * and trajectory handlers each do their stage's work and then send the request for that stage.
 * Update redraws the chain every frame while _objEffectTraj exists. Both a hit and the end of the
 * trajectory lead to DragTargetBack, which schedules StopSkill to destroy the hook and hide the
 * chain.
 */
using UnityEngine;
using System.Collections.Generic;
using battleServer.skill;
using battleServer.database;
using Utils;
using player;
using asset;
using battleClient.playerControl;
using battleBaseDefine;
namespace battleClient.skillBehaviour
{
    public class HookSkillBehaviour : SkillBehaviourBase
    {
        public string _castEffectName = string.Empty;
        public string _trajEffectName = string.Empty;
        public string _trajEffectStartBindPoint = string.Empty;
        public string _strHookBindEffect = string.Empty;
        public string _castEffectBindPoint = string.Empty;

        public List<int> _animationList;
        public int _animationBack;
        public float _trajSpeed = 20;
        public float _fColliderAreaDelay;
        /// <summary>
        /// Sets both the size of the chain pool and the most links ever shown. With
        /// _fPerChainLength 0.4, the drawn chain covers at most 35 × 0.4 = 14 units from the bind
        /// point; beyond that, the part near the hook stays bare.
        /// </summary>
        public int _chainCount = 35;
        public float _fPerChainLength = 0.4f;
        public bool _bNeedTarget = false;
        /// <summary>
        /// This preloaded trajectory prefab is only used as a template for Instantiate; both the
        /// hook and the chain links are copied from it.
        /// </summary>
        private GameObject _preEffectTraj;
        /// <summary>
        /// This is the root "gouzi" object of the flying hook. It is non-null exactly while a hook
        /// is out, and Update and StopSkill key on that.
        /// </summary>
        private GameObject _objEffectTraj = null;
        private GameObject _objEffectCast = null;
        private List<GameObject> _objChainList = new List<GameObject>();
        protected int _idAnim = 0;
        private BoxCollider _collider;
        private TrajectoryAreaBehaviour _csTraj;
        private Rigidbody _componentRigid;
        /// <summary>
        /// Set on the first hit so that later hits in the same cast are ignored. It is cleared
        /// again in onSkillStartEventHandle.
        /// </summary>
        private bool _bFindTarget;
        /// <summary>
        /// The aim point for the cast. It is computed in onSkillStartEventHandle and used by the
        /// cast handler's LookAt.
        /// </summary>
        protected Vector3 _v3Position = new Vector3(0, 0, 0);

        /// <summary>
        /// The bind point the hook leaves from and returns to. It is assigned in the trajectory
        /// handler before _objEffectTraj, so Update can read it whenever the hook exists.
        /// </summary>
        private Transform _tfBindPoint;

        public override void Start()
        {
            base.Start();
        }

        public override void initSkillEffectObjects()
        {
            base.initSkillEffectObjects();
            
            if (Utils.Singleton<Battle3DManager>.getInstance().preloadMgr != null)
            {
                if (!string.IsNullOrEmpty(_castEffectName))
                {
                    _objEffectCast = Utils.Singleton<Battle3DManager>.getInstance().preloadMgr.getPreloadedEffect(_castEffectName);
                }
                if(!string.IsNullOrEmpty(_trajEffectName))
                {
                    _preEffectTraj = Utils.Singleton<Battle3DManager>.getInstance().preloadMgr.getPreloadedEffect(_trajEffectName);
                }
            }
            
            // Without a trajectory prefab, no chain pool is built, and Update has no links to
            // show.
            if (_preEffectTraj == null || _preEffectTraj.transform == null)
            {
                return;
            }

            _objChainList = new List<GameObject>();
            // All links are parented under one group object. They start inactive, and only Update
            // turns them on.
            GameObject pGroup = new GameObject("HookChains");
            for (int i = 0; i < _chainCount; ++i)
            {
                GameObject pObj = _preEffectTraj;
                // If the prefab has a child named "lianzi", only that child is copied as a link;
                // otherwise the whole prefab is copied. The lookup gives the same result on every
                // pass of the loop.
                Transform lianzi = _preEffectTraj.transform.Find("lianzi");
                if (lianzi != null)
                {
                    pObj = lianzi.gameObject;
                }
                if (pObj != null)
                {
                    GameObject pChain = GameObject.Instantiate(pObj, Vector3.zero, Quaternion.identity);
                    _objChainList.Add(pChain);
                    pChain.SetActive(false);
                    pChain.transform.parent = pGroup.transform;
                }
                
            }
        }

        public override void Update()
        {
            if (_objEffectTraj == null)
            {
                return;
            }
            Vector3 pStartPos = _tfBindPoint.position;
            float distance = Vector3.Distance(pStartPos, _objEffectTraj.transform.position);
            // Example: with the hook 5.0 units from the bind point and _fPerChainLength 0.4,
            // FloorToInt(12.5) gives 12 links, placed at 0.4, 0.8 … 4.8 units along the line. The
            // Min caps the count at the pool size.
            int chainCount = Mathf.FloorToInt(distance / _fPerChainLength);
            chainCount = Mathf.Min(chainCount, _chainCount);
            Vector3 vecPos;
            Quaternion qLook = Quaternion.LookRotation(_objEffectTraj.transform.position - pStartPos);
            Vector3 vecDir = Vector3.Normalize(_objEffectTraj.transform.position - pStartPos);
            Vector3 angles = qLook.eulerAngles;
            for (int i = 0; i < chainCount; ++i)
            {
                // Guards against a pool smaller than _chainCount, as happens when
                // initSkillEffectObjects returned before building it.
                if (i >= _objChainList.Count)
                {
                    continue;
                }
                _objChainList[i].SetActive(true);
                vecPos = pStartPos + vecDir * _fPerChainLength * (i + 1);
                _objChainList[i].transform.position = vecPos;
                // Every link gets the same rotation: the line's look rotation with a fixed yaw
                // offset.
                _objChainList[i].transform.rotation =  Quaternion.Euler(new Vector3(angles.x, angles.y - 85, angles.z));
            }
            // Links beyond the current count are hidden, so the chain shortens as the hook comes
            // back.
            for (int i = chainCount; i < _chainCount; ++i)
            {
                if (i >= _objChainList.Count)
                {
                    continue;
                }
                _objChainList[i].SetActive(false);
            }
        }

        /// <summary>
        /// Puts the caster back to idle and removes the hook. Once _objEffectTraj is null, Update
        /// returns early and the chain stays hidden. It is called by name through Invoke at the end
        /// of DragTargetBack, and directly on interrupt or when there is no hook to pull back.
        /// </summary>
        private void StopSkill()
        {
            _eActionStage = ECastActionStage.eNone;
            _csPlayerCtrl.ActionState = EBattlePlayerActionState.eIdle;

            GameObject.Destroy(_objEffectTraj);
            _objEffectTraj = null;
            for (int i = 0; i < _objChainList.Count; ++i)
            {
                _objChainList[i].SetActive(false);
            }
        }

        private void DragTargetBack(int idTarget)
        {
            float time = 0.5f;
            // The flying TrajectoryAreaBehaviour and the trigger collider are destroyed first,
            // ending the outward flight and any further hits. A fresh TrajectoryAreaBehaviour is
            // then added to the hook below.
            if (_csTraj != null)
            {
                GameObject.Destroy(_csTraj);
                _csTraj = null;
            }
            if (_collider != null)
            {
                GameObject.Destroy(_collider);
                _collider = null;
            }
            // With no hook out there is nothing to pull back, so the skill ends at once.
            if (_objEffectTraj == null)
            {
                StopSkill();
                return;
            }
            _csTraj = _objEffectTraj.AddComponent<TrajectoryAreaBehaviour>();

            _csPlayerCtrl.ModelData.stopAnimation();
            _csPlayerCtrl.ModelData.playAnimationsAndReset(new int[] { _animationBack }, 0, 0.3f);
            // The hook returns over 0.5 s to where the bind point is at this moment; the tween
            // target does not follow the caster if it moves later. An idTarget of 0, as sent from
            // trajectoryEnd, returns only the hook.
            iTween.MoveTo(_objEffectTraj, iTween.Hash("time", time, "position", _tfBindPoint.position, "easetype", iTween.EaseType.easeInQuad, "ignoretimescale", false));
            
            if (idTarget != 0)
            {
                Transform pTargetTf = Utils.Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerTrfm(idTarget);
                
                if (pTargetTf)
                {
                    BattlePlayerController pCtrl = pTargetTf.GetComponent<BattlePlayerController>();
                    // 有移动速度的怪物可移动
                    if (pCtrl.MoveSpeed > 0)
                    {
                        // The caught target is pulled to 1.5 units in front of the caster over the
                        // same 0.5 s, so it arrives with the hook. Targets with a MoveSpeed of 0
                        // stay where they are.
                        Vector3 targetPos = _csPlayerCtrl.transform.position + _csPlayerCtrl.transform.forward * 1.5f;
                        iTween.MoveTo(pTargetTf.gameObject, iTween.Hash("time", time, "position", targetPos, "easetype", iTween.EaseType.easeInQuad, "ignoretimescale", false));
                    }
                }
            }
            // StopSkill runs when the pull-back tween is due to finish. Until then, Update keeps
            // drawing the chain, because _objEffectTraj is still alive.
            Invoke("StopSkill", time);
        }

        public override void onSkillStartEventHandle(SkillDynamicObject skillInfo)
        {
            _objSkillDyna = skillInfo;
            SkillDataItem cfgData = skillInfo.CfgData;

            // An iGoalNeed equal to ETargetNeed.NEED turns on targeted aiming.
            _bNeedTarget = cfgData.iGoalNeed == (int)ETargetNeed.NEED ? true : false;
            float fireDis = cfgData.objRange.getFireDistance();
            // The default aim point is the fire distance straight ahead of the caster, and it
            // stays in use when no target is needed.
            _v3Position = _csPlayerCtrl.transform.forward * fireDis + _csPlayerCtrl.transform.position;
            if (_bNeedTarget)
            {
                ETargetSelectType eTargetType = cfgData.eStartTargetType;
                // An unset start target type falls back to enemies.
                if (eTargetType == ETargetSelectType.eNull)
                {
                    eTargetType = ETargetSelectType.eEnemy;
                }
                _idTarget = _csPlayerCtrl.getNearestTargetInSector(eTargetType, EBattlePlayerType.eNone, fireDis, 40f);
                // When a target is required but none is found, or its transform is missing, the
                // aim falls back to the caster's own position.
                _v3Position = _csPlayerCtrl.transform.position;
                if (_idTarget != 0)
                {
                    Transform pTargetTf = Utils.Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerTrfm(_idTarget);
                    if (pTargetTf != null)
                    {
                        _v3Position = pTargetTf.position;
                    }
                }
            }
            // Cleared so that the first hit of this cast is processed.
            _bFindTarget = false;
            sendSkillNextStageReq(skillInfo, ESkillStage.eStart);
        }

        public override void onSkillCastStartEventHandle(SkillDynamicObject skillInfo)
        {
            // 401 is the fallback animation, used when _animationList is missing or empty.
            _idAnim = (int)EHeroState.eSkillCast5;
            if(_animationList != null && _animationList.Count > 0)
            {
                int index = Random.Range(0, _animationList.Count);
                _idAnim = _animationList[index];
            }

            _csPlayerCtrl.LookAt(_v3Position);
            Model charModel = _csPlayerCtrl.ModelData;
            _csPlayerCtrl.ActionState = EBattlePlayerActionState.eSkilling;

            charModel.stopAnimation();
            // The cast animation loops until DragTargetBack stops it and plays _animationBack.
            charModel.playAnimation(_idAnim, WrapMode.Loop, 1, 0.3f);
            playerSoundEffect(gameObject, _strActionSoundList, skillInfo.UUID, _fActionSoundDelay);

            if (_objEffectCast != null)
            {
                // The cast effect spawns at the named bind point with the caster's rotation. It is
                // not parented, so it stays where it spawned, and it gets an AutoDestroy with a
                // Duration of 4.
                Transform pBindTf = _csPlayerCtrl.ModelData.getBp(_castEffectBindPoint);
                GameObject pEffect = GameObject.Instantiate(_objEffectCast, pBindTf.position, _csPlayerCtrl.transform.rotation);
                if (pEffect != null)
                {
                    AutoDestroy pDes = pEffect.AddComponent<AutoDestroy>();
                    pDes.Duration = 4.0f;
                }
            }
            // The stage is set to eBackSwing before the eCast request is sent. StopSkill later
            // sets it back to eNone.
            _eActionStage = ECastActionStage.eBackSwing;
            sendSkillNextStageReq(_objSkillDyna, ESkillStage.eCast);
        }

        public override void onSkillTrajStartEventHandle(SkillDynamicObject skillInfo)
        {
            _tfBindPoint = _csPlayerCtrl.ModelData.getBp(_trajEffectStartBindPoint);
            // The hook is built as an empty "gouzi" root at the bind point, with the hook prefab
            // as a child. The root carries the movement, Rigidbody and collider; the child is only
            // the visual.
            _objEffectTraj = new GameObject("gouzi");
            _objEffectTraj.transform.position = _tfBindPoint.position;
            
            GameObject pHook = GameObject.Instantiate(_preEffectTraj, _tfBindPoint.position, transform.rotation);
			// If the copy fails, the method returns before adding physics or sending the
			// eTrajectory request.
			if (pHook == null) {
				return;
			}
            pHook.transform.parent = _objEffectTraj.transform;
            pHook.transform.localPosition = Vector3.zero;
            // The child's world rotation is reset to identity and then turned 90 degrees about y,
            // so at creation it does not depend on the caster's facing.
            pHook.transform.rotation = Quaternion.identity;
            Vector3 angles = pHook.transform.rotation.eulerAngles;
            pHook.transform.rotation = Quaternion.Euler(new Vector3(angles.x, angles.y + 90, angles.z));
            
            // The optional extra effect is loaded by name and attached at the hook's origin.
            if (!_strHookBindEffect.Equals(string.Empty))
            {
                GameObject pBindEffectPrefab = Utils.Singleton<AssetManager>.getInstance().loadPrefab(_strHookBindEffect, true);
                if (pBindEffectPrefab != null)
                {
                    GameObject pBindEffect = GameObject.Instantiate(pBindEffectPrefab);
                    if (pBindEffect != null)
                    {
                        pBindEffect.transform.parent = pHook.transform;
                        pBindEffect.transform.localPosition = Vector3.zero;
                    }
                }
            }

            // A kinematic, gravity-free Rigidbody lets the trigger collider report contacts while
            // scripts, not physics, move the hook.
            _componentRigid = _objEffectTraj.AddComponent<Rigidbody>();
            _componentRigid.useGravity = false;
            _componentRigid.isKinematic = true;
            _csTraj = _objEffectTraj.AddComponent<TrajectoryAreaBehaviour>();
            _csTraj.idTarget = _idTarget;
            // Cleared because DragTargetBack still needs the hook object after a hit. Both the end
            // callback and the hit callback lead there.
            _csTraj.bDestroySelfWhenHitTarget = false;
            _csTraj.TfPlayer = transform;
            _csTraj.TfStart = _tfBindPoint;
            _csTraj.DynSkillObj = _objSkillDyna;
            _csTraj.fSpeed = _trajSpeed;
            _csTraj.eEffectiveStage = _eEffectiveStage;
            _csTraj.trajectoryEndCallBack += trajectoryEnd;
            _csTraj.eTargetType = ETrajTargetType.eOneDyn;
            // The flight distance matches the fire distance used for aiming in
            // onSkillStartEventHandle.
            _csTraj.fFlightDis = _objSkillDyna.CfgData.objRange.getFireDistance();
            _csTraj.onColliderHitTarget = onSkillHitTarget;

            float width = _objSkillDyna.CfgData.objRange.Width;
            _collider = _objEffectTraj.AddComponent<BoxCollider>();
            _collider.isTrigger = true;
            // The trigger box is the range width across and 1 by 1 in the other axes, centred half
            // a unit behind the root. For example, a width of 2 gives a 2×1×1 box spanning z −1 to
            // 0.
            _collider.size = new Vector3(width, 1, 1);
            _collider.center = new Vector3(0, 0, -0.5f);
            sendSkillNextStageReq(skillInfo, ESkillStage.eTrajectory);
        }

        public override void onSkillHitTarget(int idTarget)
        {
            // Only the first hit of a cast is handled; _bFindTarget blocks the rest until the next
            // onSkillStartEventHandle.
            if(_bFindTarget)
            {
                return;
            }
            _bFindTarget = true;
            base.onSkillHitTarget(idTarget);
            DragTargetBack(idTarget);
            if (_bCameraShake)
            {
                BattleEventArgs info = BattleEventArgs.GetOne();
                info.pos1 = _v3ShakeAmount;
                info.fData1 = _fShakeTime;
                BattleEventsManager.CallEvent(BattleEventID.CAMERA_SHAKE, info);
            }
        }

        /// <summary>
        /// Registered as the trajectory end callback in onSkillTrajStartEventHandle. It passes 0,
        /// so only the hook is pulled back.
        /// </summary>
        protected virtual void trajectoryEnd(SkillDynamicObject skillInfo)
        {
            DragTargetBack(0);
        }

        private void onAreaDestory(SkillDynamicObject skillInfo)
        {
            
        }

        public override void onSkillInterruptedEventHandle(int uuidSkill)
        {
            base.onSkillInterruptedEventHandle(uuidSkill);
            // An interrupt ends the skill at once, with no pull-back tween.
            StopSkill();
        }
    }
}
