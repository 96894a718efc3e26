/*
 * Action that casts the skill chosen in _idNextAvailableSkill. On entry, if the controller is idle
 * or running, it retargets the skill behaviour and checks whether the unit may use a normal attack
 * or a skill. It then faces the target, sends the skill request and marks the controller
 * eRequestSkill. Each execute polls the controller until it is back to idle or running, and
 * re-chases the target while the skill is in its moving state. onExit puts the controller into
 * standby.
 */
using UnityEngine;
using battleBaseDefine;
using battleClient.playerControl;
using battleClient.skillBehaviour;
using battleServer.skill;
using battleServer.player;
using Utils;

namespace battleAI
{
    public class UseNextAvailableSkill : AIAction
    {
        private AIPlayerData _aiData;
        private bool _bToSelectTarget;
        private BattlePlayerController _battlerPlayerController;

        public UseNextAvailableSkill(AIPlayerData aiData, bool bToSelectTarget = false, AIConditionNode condition = null)
                         : base(aiData, condition)
        {
            this._aiData = aiData;
            this._bToSelectTarget = bToSelectTarget;
        }

        public bool checkSkillEnd()
        {
            if (null == _aiData)
            {
                return false;
            }

            EBattlePlayerActionState actionState = _battlerPlayerController.ActionState;
            // While the skill moves the unit, each poll re-issues a run to the current enemy with
            // a distance of 3.
            if (actionState == EBattlePlayerActionState.eSkillMoving)
            {
                int targetId = _aiData.getNearestEnemyTarget();
                if (0 != targetId && null != _battlerPlayerController)
                {
                    _battlerPlayerController.runToTargetPlayer(targetId, 3f);
                }
            }

            // A pending request, or any state other than idle or running, keeps the action
            // running.
            if (actionState != EBattlePlayerActionState.eRequestSkill)
            {
                if (actionState == EBattlePlayerActionState.eIdle ||
                    actionState == EBattlePlayerActionState.eRunning)
                {
                    return true;
                }
            }

            return false;
        }

        public override void onEnter()
        {
            if (null == _aiData)
                return;

            _battlerPlayerController = Battle3DManager.getInstance().BattlePlayerMgr.getBattlePlayerController(_aiData.PlayerData.idPlayer);
            _battlerPlayerController.ZeroNav = false; //确保移动不受状态影响
            _battlerPlayerController.NavAgent.radius = 0.8f;
            SkillBehaviourManager_2 skillBehaviourMgr2 = Battle3DManager.getInstance().SkillBehaviourMgr2;
            SkillDynamicDataManager dynDataMgr = Battle3DManager.getInstance().SkillDynDataMgr;
            // In any other state nothing is sent. The action then waits in onExecute until the
            // controller returns to idle or running.
            if (_battlerPlayerController.ActionState == EBattlePlayerActionState.eIdle ||
                _battlerPlayerController.ActionState == EBattlePlayerActionState.eRunning)
            {
                //idControlID作用就是获取当前正在攻击的controller
                int idControlID = _aiData._idNextAvailableSkill;
                if (0 == idControlID)
                {
                    // No skill was chosen. The controller is still idle or running, so the same
                    // update's onExecute ends the action at once.
                    return;
                }

                int targetId = 0;
                // The skill id doubles as the behaviour's UUID for this lookup.
                SkillBehaviourBase sb = skillBehaviourMgr2.getSkillBehaviourObjectByUUID(idControlID);
                if (null != sb)
                {
                    // 释放技能前实时检索
                    targetId = _aiData.getNearestEnemyTarget();
                    // 设置技能行为的目标
                    sb.setTarget(targetId);
                }

                // Each early return below leaves the controller idle or running, so the action
                // ends in the same update without casting.
                SkillDynamicObject skillDynObj = dynDataMgr.getSkillDynObj(idControlID);
                if (null == skillDynObj)
                {
                    return;
                }

                if (skillDynObj.isNormalAtkSkill())
                {
                    if (!_aiData.PlayerData.canUseNormalAttack())
                    {
                        return;
                    }
                }
                else
                {
                    if (!_aiData.PlayerData.canUseSkillAttack())
                    {
                        return;
                    }
                }

                // Facing is skipped when the target is the unit itself.
                if (targetId != _aiData.PlayerData.idPlayer)
                {
                    BattlePlayerController enemyPlayerCont = Battle3DManager.getInstance().BattlePlayerMgr.getBattlePlayerController(targetId);
                    if (null != enemyPlayerCont && null != enemyPlayerCont.transform &&
                        null != _battlerPlayerController && null != _battlerPlayerController.transform)
                    {
                        _battlerPlayerController.transform.LookAt(enemyPlayerCont.transform);
                    }
                }

                //调用释放技能
                SkillBehaviourBase.sendSkillNextStageReqStatic(idControlID, ESkillStage.eNone);
                // Without this mark, the onExecute that runs right after onEnter in the same
                // update would still see idle or running and end before the skill starts.
                _battlerPlayerController.ActionState = EBattlePlayerActionState.eRequestSkill;
            }
        }

        public override void onExit()
        {
            // Only an AIPlayerData data object leads to the standby call.
            AIPlayerData aiData = oe as AIPlayerData;
            if (null == aiData)
                return;

            _battlerPlayerController.standby(true);
        }

        public override EAIActionStatus onExecute()
        {
            EAIActionStatus eStatus = EAIActionStatus.eActionRunning;
            if (checkSkillEnd())
            {
                eStatus = EAIActionStatus.eActionEnd;
            }

            return eStatus;
        }
    }
}
