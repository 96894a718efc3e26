/*
 * Resolves where an area skill lands, plays a cast animation and one or more timed cast effects,
 * and spawns a rectangle or sector hit area when the animation reaches its hit event.
 * onSkillStartEventHandle fixes _v3Position and requests the start stage.
 * onSkillCastStartEventHandle picks an animation, starts animationEventHandle over that
 * animation's events, and schedules castEffectProcess after _fCastEffectDelay. The random index
 * _nIdx set at cast start also selects the effect and bind point in castEffectProcess. The "10000"
 * event calls addSkillColliderArea at the stored _v3Position and requests the cast stage.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using battleServer.skill;
using battleServer.database;
using battleBaseDefine;
using Utils;

using player;
using asset;
using effect;

namespace battleClient.skillBehaviour
{
    public class SimpleAreaSkillBehaviour : SkillBehaviourBase
    {
        /// <summary>
        /// Cast effect names. In play-all mode each index i is also read from _effectsTime and
        /// _castEffectBindPoints, so those lists need at least as many entries.
        /// </summary>
        public List<string> _castEffectNames = null;

        public List<float> _effectsTime = null;
        /// <summary>
        /// When true, every listed cast effect is spawned together; otherwise only the one at _nIdx
        /// is spawned.
        /// </summary>
        public bool _bPlayAllEffects;
        /// <summary>
        /// Candidate animation ids; one is picked at random per cast, and its index also selects
        /// the cast effect.
        /// </summary>
        public List<int> _animationList = null;
        public List<string> _castEffectBindPoints;
        public Vector3 _v3Rotation = new Vector3(0, 0, 0);

        /// <summary>
        /// Only sector areas read this; it makes the sector rotate for _fRotateAreaTime, starting
        /// at _fStartAngle, instead of using the configured area duration.
        /// </summary>
        public bool _bRotateArea = false;
        public float _fStartAngle = 0;
        public float _fRotateAreaTime;

        /// <summary>
        /// Seconds between the start of the cast animation and the call to castEffectProcess.
        /// </summary>
        public float _fCastEffectDelay;
        protected List<GameObject> _preLoadEffects = new List<GameObject>();
		protected GameObject _objEffectCast = null;
        protected float _destroyEffectTime;
        /// <summary>
        /// Index of the animation chosen at cast start. When _animationList is null or empty it
        /// keeps its earlier value, 0 at first.
        /// </summary>
        int _nIdx;
        protected string _bindPoint = string.Empty;
        /// <summary>
        /// Centre of the hit area, set at skill start and read when the collider is spawned.
        /// </summary>
        protected Vector3 _v3Position = new Vector3(0, 0, 0);
        protected int _idAnim = 0;
        public override void Start()
        {
            base.Start();
        }

        /// <summary>
        /// Builds _preLoadEffects from _castEffectNames, a null slot for a null or empty name, so
        /// list indices match _castEffectNames. Nothing is loaded when the preload manager is
        /// absent.
        /// </summary>
        public override void initSkillEffectObjects()
        {
            base.initSkillEffectObjects();
            _preLoadEffects = new List<GameObject>();
            if (Utils.Singleton <Battle3DManager>.getInstance().preloadMgr != null)
            {
                for (int i = 0; i < _castEffectNames.Count; i++)
                {
                    string effectName = _castEffectNames[i];
                    if (!string.IsNullOrEmpty(effectName))
                    {
                        GameObject effectObj = Utils.Singleton<Battle3DManager>.getInstance().preloadMgr.getPreloadedEffect(effectName);

                        _preLoadEffects.Add(effectObj);
                    }
                    else
                    {
                        _preLoadEffects.Add(null);
                    }
                }
            }
        }

        /// <summary>
        /// Picks the area centre. A fire distance of 0 centres it on the caster. Otherwise it uses
        /// the nearest valid target within the fire distance. Failing that, it places the point
        /// straight ahead of the caster at the fire distance.
        /// </summary>
        public override void onSkillStartEventHandle(SkillDynamicObject skillInfo)
        {
            _objSkillDyna = skillInfo;
            SkillDataItem skillCfgData = skillInfo.CfgData;
            float fDis = skillCfgData.objRange.getFireDistance();
            // Exact float compare: only a configured distance of exactly 0 counts as a
            // self-centred skill.
            if (0 == fDis)
            {
                _v3Position = _csPlayerCtrl.transform.position;
            }
            else
            {
                int nTargetId = 0;
                ETargetSelectType targetSelectType = skillCfgData.eStartTargetType;
                // An unset start target type is treated as enemies.
                if (targetSelectType == ETargetSelectType.eNull)
                {
                    targetSelectType = ETargetSelectType.eEnemy;
                }
                nTargetId = _csPlayerCtrl.getNearestTargetPlayer(targetSelectType, EBattlePlayerType.eNone, skillCfgData.objRange.getFireDistance());
                // Default used if the found target's transform can't be resolved.
                _v3Position = _csPlayerCtrl.transform.position;
                if (0 != nTargetId)
                {
                    Transform targetTrans = Utils.Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerTrfm(nTargetId);
                    if (null!=targetTrans)
                    {
                        _v3Position = targetTrans.position;
                    }
                }
                else
                {
                    // No target in range: the caster first turns toward the nearest target at a
                    // 9999 search range, if there is one. Example: fire distance 6, caster at the
                    // origin facing +Z after turning, gives a centre of (0,0,6).
                    int nAnyRangeTargetId = _csPlayerCtrl.getNearestTargetPlayer(targetSelectType, EBattlePlayerType.eNone, 9999);
                    if (0 != nAnyRangeTargetId)
                    {
						Transform targetTrans = Utils.Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerTrfm(nAnyRangeTargetId);
						_csPlayerCtrl.transform.LookAt(targetTrans);
                    }
                    _v3Position = _csPlayerCtrl.transform.forward * skillCfgData.objRange.getFireDistance() + _csPlayerCtrl.transform.position;
                }
            }

            sendSkillNextStageReq(skillInfo, ESkillStage.eStart);
        }

        /// <summary>
        /// Called by name through Invoke from onSkillCastStartEventHandle, so the method name must
        /// stay as it is.
        /// </summary>
        void castEffectProcess()
        {
            if (_bPlayAllEffects)
            {
                for (int i = 0; i < _castEffectNames.Count; i++)
                {
                    GameObject preLoadEffect = _preLoadEffects[i];
                    // _destroyEffectTime ends up holding the last effect's time; each spawn gets
                    // its own duration passed in.
                    _destroyEffectTime = _effectsTime[i];
                    addCastEffect(preLoadEffect, _castEffectBindPoints[i], _effectsTime[i]);
                }
            }
            else
            {
                // Uses the animation index, so effect i goes with animation i.
                _bindPoint = _castEffectBindPoints[_nIdx];
                _destroyEffectTime = _effectsTime[_nIdx];
                // If _nIdx passes the preloaded count, the last preloaded effect is used instead.
                // Example: 3 effects and _nIdx 4 gives index 2. With no preloaded effects,
                // _objEffectCast stays null from cast start, and addCastEffect spawns nothing.
                if (_preLoadEffects.Count>0 && _nIdx < _preLoadEffects.Count)
                {
                    _objEffectCast = _preLoadEffects[_nIdx];
                }
                else if (_preLoadEffects.Count > 0 && _nIdx >= _preLoadEffects.Count)
                {
                    _objEffectCast = _preLoadEffects[_preLoadEffects.Count-1];
                }
                addCastEffect(_objEffectCast, _bindPoint, _destroyEffectTime);
            }
        }

        public override void onSkillCastStartEventHandle(SkillDynamicObject skillInfo)
        {
            _idAnim = (int)EHeroState.eSkillCast5;
			// Cleared each cast so an effect from an earlier cast is not replayed when no
			// preloaded effect is chosen.
			_objEffectCast = null;
            if (null != _animationList && _animationList.Count > 0)
            {
				// The int overload of Random.Range excludes the max, so 3 animations give an index
				// of 0, 1 or 2.
				_nIdx = UnityEngine.Random.Range(0, _animationList.Count);
				_idAnim = _animationList[_nIdx];
            }

            // The cast rotation and area centre recorded on skillInfo are the caster's own pose,
            // not _v3Position.
            skillInfo.CastRotation = _csPlayerCtrl.transform.rotation;
            skillInfo.EffectAreaCenter = _csPlayerCtrl.transform.position;
            Model model = _csPlayerCtrl.ModelData;
            _csPlayerCtrl.ActionState = EBattlePlayerActionState.eSkilling;
            model.playAnimationsAndReset(new int[] { _idAnim }, 0, 0.3f);
            List<ModelAnimationEventData> events = model.getAnimEvents(_idAnim);
            // If the chosen animation has no events, the Attack animation's event timings drive
            // the hit stage while the chosen animation still plays.
            if (0 == events.Count)
            {
                events = model.getAnimEvents((int)EActionDefine.Attack);
            }
            // Started by name, so it can be stopped by name; the string must match the coroutine
            // method.
            StartCoroutine("animationEventHandle", events);

			SkillBehaviourBase.playerSoundEffect(this.gameObject, _strActionSoundList, skillInfo.UUID, _fActionSoundDelay);
            Invoke("castEffectProcess", _fCastEffectDelay);
        }
        /// <summary>
        /// Spawns one cast effect with the caster's rotation. With a bind point it is placed at and
        /// parented to that model point, with its local scale reset to one. Without one it is
        /// placed at the caster's position and left unparented. A null prefab spawns nothing.
        /// AutoDestroy removes it after destroyEffectTime.
        /// </summary>
        protected void addCastEffect(GameObject objEffectCast, string bindPoint, float destroyEffectTime)
        {
            if (null == objEffectCast)
            {
                return;
            }
            Transform trans;
            if (!string.IsNullOrEmpty(bindPoint))
            {
                trans = _csPlayerCtrl.ModelData.getBp(bindPoint);
            }
            else
            {
                trans = _csPlayerCtrl.transform;
            }

            GameObject effectCast = GameObject.Instantiate(objEffectCast, trans.position, _csPlayerCtrl.transform.rotation);
            if (null != effectCast)
            {
                if (!string.IsNullOrEmpty(bindPoint))
                {
                    effectCast.transform.parent = trans;
                    effectCast.transform.localScale = Vector3.one;
                }
                AutoDestroy ad = effectCast.AddComponent<AutoDestroy>();
                ad.Duration = destroyEffectTime;
            }
        }

        /// <summary>
        /// Walks the animation events in list order, waiting the gap between consecutive event
        /// times, so events must be sorted by ascending fTime. Example: events at 0.2 and 0.5 wait
        /// 0.2 s and then 0.3 s. "start" marks the front swing, "10000" the back swing plus hit
        /// area and cast-stage request, and "end" returns the caster to idle.
        /// </summary>
        public virtual IEnumerator animationEventHandle(List<ModelAnimationEventData> events)
        {
            if (null != events)
            {
                float fTime = 0;
                foreach (ModelAnimationEventData item in events)
                {
                    yield return new WaitForSeconds(item.fTime - fTime);
                    fTime = item.fTime;
                    if (item.strEventName == "10000")
                    {
                        _eActionStage = ECastActionStage.eBackSwing;
                        // The collider is spawned before the cast stage is requested, so the area
                        // exists when that stage proceeds.
                        addSkillColliderArea();
                        sendSkillNextStageReq(_objSkillDyna, ESkillStage.eCast);
                    }
                    else if (item.strEventName == "end")
                    {
                        _eActionStage = ECastActionStage.eNone;
                        _csPlayerCtrl.ActionState = EBattlePlayerActionState.eIdle;
                    }
                    else if (item.strEventName == "start")
                    {
                        _eActionStage = ECastActionStage.eFrontSwing;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the hit area at _v3Position, but only for multi-target skills. Rectangles use
        /// width and length from the range config. Sectors face the caster's forward direction with
        /// the configured angle and radius. Camera shake is raised even for single-target skills.
        /// </summary>
        protected void addSkillColliderArea()
        {
            if (ESKillTargetScopeType.eMulti == _objSkillDyna.CfgData.eTargetScopeType)
            {
                string path = string.Empty;
                if (_objSkillDyna.CfgData.objRange._eType == SkillAreaRule.EAreaType.eRectangle)
                {
                    path = "Prefabs/RectangeCollider";
                    Object obj = Singleton<AssetManager>.getInstance().loadPrefab(path, true);
                    GameObject collider = (GameObject)GameObject.Instantiate(obj, _v3Position, Quaternion.identity);
                    RectangleAreaBehaviour area = collider.AddComponent<RectangleAreaBehaviour>();
                    area.eEffectiveStage = _eEffectiveStage;
                    area.DynSkillObj = _objSkillDyna;
                    area.TfPlayer = _csPlayerCtrl.transform;
                    area.Position = _v3Position;
                    area.areaDestoryCallBack = new AreaDestroyHandle(colliderAreaDestroyCallBack);
                    // A configured action time of zero leaves the area with no timed behaviour;
                    // any other value makes it last that many seconds.
                    if (LocalMathf.Approximately(_objSkillDyna.CfgData.fColliderAreaActionTime, 0))
                    {
                        area.BehaviourType = RectangleAreaBehaviour.EBehaviourType.eNone;
                    }
                    else
                    {
                        area.BehaviourType = RectangleAreaBehaviour.EBehaviourType.eTime;
                        area.Duration = _objSkillDyna.CfgData.fColliderAreaActionTime;
                    }
                    area.Width = _objSkillDyna.CfgData.objRange.Width;
                    area.Length = _objSkillDyna.CfgData.objRange.Length;
                }
                else if (_objSkillDyna.CfgData.objRange._eType == SkillAreaRule.EAreaType.eSector)
                {
                    path = "Prefabs/CircleCollider";
                    Object prefab = Singleton<AssetManager>.getInstance().loadPrefab(path, true);
                    GameObject collider = (GameObject)GameObject.Instantiate(prefab, _v3Position, Quaternion.identity);
                    SectorAreaBehaviour area = collider.AddComponent<SectorAreaBehaviour>();
                    area.eEffectiveStage = _eEffectiveStage;
                    area.DynSkillObj = _objSkillDyna;
                    area.TfPlayer = _csPlayerCtrl.transform;
                    area.Position = _v3Position;
                    area.Forward = _csPlayerCtrl.transform.forward;
                    area.Angle = _objSkillDyna.CfgData.objRange.SectorAngle;
                    area.Radius = _objSkillDyna.CfgData.objRange.Radius;
                    area.areaDestoryCallBack = new AreaDestroyHandle(colliderAreaDestroyCallBack);
                    // Rotation takes precedence over the configured action time for sectors.
                    if (_bRotateArea)
                    {
                        area.BehaviourType = SectorAreaBehaviour.EBehaviourType.eDynRotationWithTime;
                        area.Duration = _fRotateAreaTime;
                        area._fStartAngle = _fStartAngle;
                    }
                    else if (LocalMathf.Approximately(_objSkillDyna.CfgData.fColliderAreaActionTime, 0))
                    {
                        area.BehaviourType = SectorAreaBehaviour.EBehaviourType.eNone;
                    }
                    else
                    {
                        area.BehaviourType = SectorAreaBehaviour.EBehaviourType.eTime;
                        area.Duration = _objSkillDyna.CfgData.fColliderAreaActionTime;
                    }
                }
            }
            if (_bCameraShake)
            {
                BattleEventArgs e = BattleEventArgs.GetOne();
                e.pos1 = _v3ShakeAmount;
                e.fData1 = _fShakeTime;
                BattleEventsManager.CallEvent(BattleEventID.CAMERA_SHAKE, e, false);
            }
        }
        /// <summary>
        /// Destroy callback handed to the area; it does nothing here.
        /// </summary>
        private void colliderAreaDestroyCallBack(SkillDynamicObject skillInfo)
        {
        }
    }
}
