
/*
 * An AI action that casts the inherited oe to AIPlayerData and calls standby on it, both on entry
 * and on execution, skipping the call when the cast fails.
 */
namespace battleAI
{
	public class Standby : AIAction
	{
		public Standby(AIPlayerData aiData, AIConditionNode condition = null) : base(aiData, condition)
		{
		}

		public override void onEnter()
		{
			AIPlayerData aIPlayerData = this.oe as AIPlayerData;
			if (aIPlayerData == null)
			{
				return;
			}
			aIPlayerData.standby();
		}

		public override EAIActionStatus onExecute()
		{
			// The result is eActionEnd whether or not the cast succeeds, so each execution ends
			// the action at once.
			EAIActionStatus result = EAIActionStatus.eActionEnd;
			AIPlayerData aIPlayerData = this.oe as AIPlayerData;
			if (aIPlayerData == null)
			{
				return result;
			}
			aIPlayerData.standby();
			return result;
		}
	}
}
