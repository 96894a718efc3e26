/*
 * Runs a skill that needs no target point, and it advances the skill stages right away rather than
 * waiting on animation events. At cast start one random index picks the animation, bind point and
 * preloaded effect together. The cast stage is then requested at once, the trajectory stage is
 * requested as soon as it starts, and the skill's end returns the caster to idle.
 * initSkillEffectObjects builds _preLoadEffects with a null slot for each empty name, so its
 * indices match _castEffectNameList.
 */
using UnityEngine;
using System.Collections.Generic;
using battleServer.skill;
using battleServer.database;
using battleBaseDefine;
using Utils;

using player;
using asset;

namespace battleClient.skillBehaviour
{
    public class SwitchSkillBehaviour : SkillBehaviourBase
    {
        public List<string> _castEffectNameList = null;
        public List<int> _animationList = null;
        public List<string> _castEffectBindPoints;
        GameObject _objEffectCast = null;
        protected int _idAnim = 0;
        /// <summary>
        /// Preloaded effects, index-aligned with _castEffectNameList and the bind points.
        /// </summary>
        List<GameObject> _preLoadEffects = new List<GameObject>();
        int _nIdx;
        protected string _bindPoint = string.Empty;
        protected string _castEffectName = string.Empty;

        /// <summary>
        /// The spawned cast effect. No AutoDestroy is added, so it stays until something else
        /// removes it.
        /// </summary>
        GameObject _objEffect = null;
        public SwitchSkillBehaviour()
        {

        }

        public override void Start()
        {
            base.Start();
        }

        public override void initSkillEffectObjects()
        {
            base.initSkillEffectObjects();
            _preLoadEffects = new List<GameObject>();
            if (Utils.Singleton<Battle3DManager>.getInstance().preloadMgr != null)
            {
                for (int i = 0; i < _castEffectNameList.Count; i++)
                {
                    string effectName = _castEffectNameList[i];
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

        public override void onSkillStartEventHandle(SkillDynamicObject skillInfo)
        {
            _objSkillDyna = skillInfo;
            // The area is centred on the caster; no target search is made.
            skillInfo.EffectAreaCenter = _csPlayerCtrl.transform.position;
            sendSkillNextStageReq(skillInfo, ESkillStage.eStart);
        }

        private void testTimeScale()
        {
            Time.timeScale = 1;
        }
        /// <summary>
        /// The random index is drawn over the bind point count. An animation or effect is taken
        /// only where its list is long enough; when _preLoadEffects is shorter, the bind point and
        /// effect from the previous cast, or the empty defaults, stay in use. Example: 3 bind
        /// points and 2 preloaded effects, with index 2, leaves the effect unchanged.
        /// </summary>
        public override void onSkillCastStartEventHandle(SkillDynamicObject skillInfo)
        {
            _idAnim = 0;
            if (null != _castEffectBindPoints)
            {
                _randomIndex = Random.Range(0, _castEffectBindPoints.Count);
                if (_animationList.Count > _randomIndex)
                {
                    _idAnim = _animationList[_randomIndex];
                }                
                if (_preLoadEffects.Count > _randomIndex)
                {
                    _bindPoint = _castEffectBindPoints[_randomIndex];
                    _objEffectCast = _preLoadEffects[_randomIndex];
                }
            }

            Model model = _csPlayerCtrl.ModelData;
            _csPlayerCtrl.ActionState = EBattlePlayerActionState.eSkilling;
            // Animation id 0 means none was picked, so the current animation is left playing.
            if (_idAnim != 0)
            {
                model.stopAnimation();
                model.playAnimationsAndReset(new int[] { _idAnim },0,0.3f);
            }
            SkillBehaviourBase.playerSoundEffect(this.gameObject, _strActionSoundList, skillInfo.UUID, _fActionSoundDelay);
            Transform trans = null;
            if (!_bindPoint.Equals(string.Empty))
            {
                trans = _csPlayerCtrl.ModelData.getBp(_bindPoint);
            }
            else
            {
                trans = _csPlayerCtrl.transform;
            }
            // The effect is parented only when a bind point is set, so without one it stays where
            // the caster stood.
            if (_animationList.Count > 0 && null!= _objEffectCast)
            {
                _objEffect = GameObject.Instantiate(_objEffectCast, trans.position, _csPlayerCtrl.transform.rotation);
				if (null != _objEffect && !string.IsNullOrEmpty(_bindPoint))
				{
					_objEffect.transform.parent = trans;
				}
			}
            // Requested at once, without waiting for any animation event.
            sendSkillNextStageReq(skillInfo, ESkillStage.eCast);
        }

        public override void onSkillTrajStartEventHandle(SkillDynamicObject skillInfo)
        {
            sendSkillNextStageReq(skillInfo, ESkillStage.eTrajectory);
        }

        /// <summary>
        /// Ending the skill returns the caster to idle, since no animation event does it for this
        /// skill.
        /// </summary>
        public override void onSkillEndEventHandle(SkillDynamicObject skillInfo)
        {
            _eActionStage = ECastActionStage.eNone;
            _csPlayerCtrl.ActionState = EBattlePlayerActionState.eIdle;
        }

        public override void onSkillInterruptedEventHandle(int uuidSkill)
        {
            base.onSkillInterruptedEventHandle(uuidSkill);
        }
    }
}
