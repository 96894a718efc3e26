/*
 * Condition on the unit's current enemy target, found through threat first and then the nearest
 * enemy. In eTrue mode it passes when that target exists and is alive. In eFalse mode it passes
 * when there is no target or the target is dead.
 */
using battleBaseDefine;
using battleClient.playerControl;
using battleServer.player;

namespace battleAI
{
    public class CheckEnemyInSight : AIConditionNode
    {
        private EConditionCheckType _eChkType;

        public CheckEnemyInSight(AIPlayerData aiData, EConditionCheckType eChkType):base(aiData)
        {
            _eChkType = eChkType;
        }

        public override bool check()
        {
            bool result = false;
            if (null == oe)
            {
                return result;
            }
            // Assumes the data object is an AIPlayerData; any other type throws here.
            int targetId = ((AIPlayerData)oe).getNearestEnemyTarget();
            int idSelf = ((AIPlayerData)oe).PlayerData.idPlayer;
            if (0 == targetId)
            {
                //在开启该条件检查后，要保证玩家出生后就会把玩家的第一个目标选定义，
                //否则在玩家出生和第一次检索能选定目标之间无法确定目标id而造成问题；
                //这里强制获取到第一个目标并赋值，不会影响到战斗其他玩法，因为本身
                //玩家出生取得的第一个目标就是1
                targetId = Battle3DManager.getInstance().ThreatDataMgr.getFirstTarget(idSelf);
            }
            // A target id with no player data fails in this mode.
            if (_eChkType == EConditionCheckType.eTrue)
            {
                //需要确定返回结果是true，那么就要找到一个有效的目标，且目标没有死亡
                PlayerDataBase data = Battle3DManager.getInstance().PlayerDataMgr.getPlayerData(targetId);
                if (null != data && !data.isDead())
                {
                    result = true;
                }
            }
            else if (_eChkType == EConditionCheckType.eFalse)
            {
                //需要确定返回结果是false，那么就要找到没找到有效目标，或者目标是死亡的情况
                if (0 == targetId)
                {
                    result = true;
                }
                else
                {
                    //这里是找到了目标，但是有效的目标，要确定的是该目标是死亡的情况
                    PlayerDataBase data = Battle3DManager.getInstance().PlayerDataMgr.getPlayerData(targetId);
                    if (null != data && data.isDead())
                    {
                        result = true;
                    }
                }
            }
            return result;
        }
    }
}
