/*
 * Moves the caster toward a point near the target, between the cast animation's "9999" and "10000"
 * events, and then applies the landing. For multi-target skills the landing creates an area with
 * an effect; otherwise it sends a single hit request with an optional camera shake. Every key is
 * passed on to the base handler afterwards.
 */
using UnityEngine;
using System.Collections.Generic;
using battleClient.playerControl;
using battleServer.database;
using battleServer.skill;
using player;
using Utils;
using battleBaseDefine;

namespace battleClient.skillBehaviour
{
    public class JumpAtkSkillBehaviour : TemplateSkillBehaviour
    {
        // 移动模型的偏差，避免跳的太往前穿模
        public float _fModelOffset;
        /// <summary>
        /// The landing point computed on the "9999" event. The "10000" branch uses it as the area
        /// centre, so it depends on "9999" having run earlier in the same cast.
        /// </summary>
        private Vector3 _finalPos;

        protected override void onCastAnimationKeyEvent(SkillDynamicObject skillInfo, string key)
        {
            if (key == "9999")
            {
                float start = 0;
                float end = 0;
                List<ModelAnimationEventData> events = _csPlayerCtrl.ModelData.getAnimEvents(_idAnim);
                int i;
                // The scan records the time of the "9999" event and stops at the first "10000"
                // event. The tween lasts end − start; for example, events at 0.3 s and 0.8 s give
                // a 0.5 s jump.
                for (i = 0; i < events.Count; ++i )
                {
                    ModelAnimationEventData data = events[i];
                    if (data.strEventName == "9999")
                    {
                        start = data.fTime;
                    }
                    else if (data.strEventName == "10000")
                    {
                        end = data.fTime;
                        break;
                    }
                }
                float modelOffset = _fModelOffset;
                float dis = Vector3.Distance(_csPlayerCtrl.transform.position, _v3TargetPosition);
                // The landing point is shifted from the target along the caster-to-target
                // direction by modelOffset, so a negative offset lands short of the target. The
                // clamp keeps a negative offset within the distance. For example, at a distance of
                // 3, an offset of −1 lands 1 unit short of the target, while −5 becomes −3 and
                // lands at the caster's start.
                if (-dis > _fModelOffset)
                {
                    modelOffset = -dis;
                }
                Vector3 pos = _v3TargetPosition + (_v3TargetPosition - _csPlayerCtrl.transform.position).normalized * modelOffset;
                
                // The shifted point is then replaced by a valid foothold near it.
                _finalPos = _csPlayerCtrl.getValidFootholdPositionExpensive(pos, modelOffset);

                float time = end - start;
                iTween.MoveTo(_csPlayerCtrl.gameObject, iTween.Hash("time", time, "position", _finalPos, "easetype", iTween.EaseType.linear, "ignoretimescale", false));
            }
            else if (key == "10000")
            {
                SkillDataItem cfgData = _objSkillDyna.CfgData;

                // 多人攻击
                if (cfgData.eTargetScopeType == ESKillTargetScopeType.eMulti)
                {
                    // With _fModelOffset −1, the centre is 1 unit ahead of the landing point along
                    // the caster's facing.
                    Vector3 center = _finalPos + _csPlayerCtrl.transform.forward * -_fModelOffset;
                    GameObject pObj = getPreLoadEffect(_areaEffectName);
                    if (pObj != null)
                    {
                        GameObject pEffect = GameObject.Instantiate(pObj);
                        AutoDestroy pDestroy = pEffect.AddComponent<AutoDestroy>();
                        pDestroy.Duration = 4;
                        pEffect.transform.position = center;
                        pEffect.transform.rotation = _csPlayerCtrl.transform.rotation;
                    }
                    createArea(center, false);
                }
                // 单人攻击
                else if (_idTarget != 0)
                {
                    BattleEventArgs info = BattleEventArgs.GetOne();
                    info.iData1 = _objSkillDyna.UUID;
	                info.iData2 = _idTarget;
	                info.skillStage = _eEffectiveStage;
                    BattleEventsManager.CallEvent(BattleEventID.SKILL_ADD_HIT_TARGET_REQUEST, info);
                    if (_bCameraShake)
                    {
                        BattleEventArgs data = BattleEventArgs.GetOne();
                        data.pos1 = _v3ShakeAmount;
                        data.fData1 = _fShakeTime;
                        BattleEventsManager.CallEvent(BattleEventID.CAMERA_SHAKE, data);
                    }
                }
            }
            // The base handler receives every key, including the two handled above.
            base.onCastAnimationKeyEvent(skillInfo, key);
        }

    }
}
