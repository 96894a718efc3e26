/*
 * Condition that passes once the battle reports any victory camp other than eNone, whichever side
 * the unit is on.
 */
using battleBaseDefine;

namespace battleAI
{
    public class CheckVictory : AIConditionNode
    {
        private int nCamp;

        public CheckVictory(AIPlayerData aiData):base(aiData)
        {

        }

        public override bool check()
        {
            bool result = true;

            EUserCamp camp = Battle3DManager.getInstance().PlayerDataMgr.getVictoryCamp();
            if (EUserCamp.eNone == camp)
            {
                result = false;
            }

            return result;
        }
    }
}
