/*
 * AI action that fires the skill a player has queued as an attempt. On entry it sends a stage
 * request for the queued skill id and clears the id. It then re-enables navigation on the player's
 * controller, sets the agent radius to 0.8 and puts the controller into the skill-request state.
 * Each execute tick reports running until the AI data says the skill has ended, and exit returns
 * the player to standby. With no queued skill (id 0), nothing is sent, and execution still waits
 * on checkSkillEnd.
 */
using battleBaseDefine;
using battleClient.playerControl;
using battleClient.skillBehaviour;
using battleServer.player;
using UnityEngine;
using Utils;


namespace battleAI
{
    public class UseSpecificAttemptSkill : AIAction
    {
        AIPlayerData _battlePlayerData;

        public UseSpecificAttemptSkill(AIPlayerData aiData)
            : base(aiData, null)
        {
            _battlePlayerData = aiData;
        }

        public override void onEnter()
        {
            // Missing AI data or player data skips the whole entry, including the controller
            // changes.
            if (_battlePlayerData == null || _battlePlayerData.PlayerData == null)
            {
                return;
            }

            int idSelfSkill = _battlePlayerData.PlayerData.idSkillAttempt;
            if (idSelfSkill != 0)
            {
                SkillBehaviourBase.sendSkillNextStageReqStatic(idSelfSkill, battleBaseDefine.ESkillStage.eNone);
                // The queued attempt is used up once its request is sent, so the same skill does not
                // fire again when this branch is entered next.
                _battlePlayerData.PlayerData.idSkillAttempt = 0;

                // A controller must exist for this player here, because it is used without a null
                // check.
                BattlePlayerController controller = Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getBattlePlayerController(_battlePlayerData.PlayerData.idPlayer);
                controller.ZeroNav = false;
                controller.NavAgent.radius = 0.8f;
                controller.ActionState = battleBaseDefine.EBattlePlayerActionState.eRequestSkill;
            }
        }

        public override void onExit()
        {
            if (_battlePlayerData == null)
            {
                return;
            }

            _battlePlayerData.standby();
        }

        public override EAIActionStatus onExecute()
        {
            EAIActionStatus status = EAIActionStatus.eActionRunning;
            if (_battlePlayerData == null)
            {
                return status;
            }

            if (_battlePlayerData.checkSkillEnd())
            {
                status = EAIActionStatus.eActionEnd;
            }
            return status;
        }
    }
}
