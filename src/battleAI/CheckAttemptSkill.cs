/*
 * AI condition that passes only when the player's controller was found, idSkillAttempt is nonzero
 * and the controller is running or idle; missing data fails it.
 */
using battleClient.playerControl;

namespace battleAI
{
    public class CheckAttemptSkill : AIConditionNode
    {
        BattlePlayerController _selfController = null;
        public CheckAttemptSkill(AIPlayerData aiData): base(aiData)
        {
            // Looked up once here, so check never sees a controller created later.
            _selfController = Utils.Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getBattlePlayerController(aiData.PlayerData.idPlayer);
        }
        public override bool check()
        {
            AIPlayerData aiData = (this.oe as AIPlayerData);
            if (aiData == null || aiData.PlayerData == null)
                return false;

            if (_selfController == null)
                return false;

            var state = _selfController.ActionState;
            if (aiData.PlayerData.idSkillAttempt != 0)
            {
                if (state == battleBaseDefine.EBattlePlayerActionState.eRunning
                    || state == battleBaseDefine.EBattlePlayerActionState.eIdle)
                    return true;
            }
            return false;
        }
    }
}
