/*
 * Sets an execute-probability attribute on the first target for the state's duration and resets it
 * to 0 in clear. The duration comes from data3 in milliseconds, and the probability grows by level
 * from data1 and data2.
 */
namespace battleServer.database
{
    public class SkillSlashKillState : SkillStateBase
    {
        public SkillSlashKillState(int uuidDynMagicEffect, int idStateType, int nLev)
            : base(uuidDynMagicEffect, idStateType, ESkillStateCode.eSlashKill, nLev)
        { }

        public override float effectiveTime()
        {
            return _fData3 / 1000.0f;
        }

        public override void start()
        {
            if(_Targets.Count == 0)
            {
                return;
            }

            int idTarget = _Targets[0];

            battleServer.player.PlayerDataBase playerData =
                        Utils.Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(idTarget);
            if (playerData == null || playerData.isDead())
            {
                return;
            }

            // data1 5 and data2 1 at level 3 give 7. The value is written as it is, with no
            // percent conversion.
            float slashKill = _fData1 + (_nLevel - 1) * _fData2;
            playerData.setAttribute(HeroData.HeroAttrType.HERO_ATTR_SLASH_KILL_PROBABILITY, slashKill);
        }

        public override void clear()
        {
            // clear writes 0 rather than a saved earlier value. It skips a target that is missing
            // or dead, which leaves the attribute set on that target.
            if (_Targets.Count == 0)
            {
                return;
            }

            int idTarget = _Targets[0];

            battleServer.player.PlayerDataBase playerData = 
                        Utils.Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(idTarget);
            if(playerData == null || playerData.isDead())
            {
                return;
            }

            playerData.setAttribute(HeroData.HeroAttrType.HERO_ATTR_SLASH_KILL_PROBABILITY, 0.0f);
        }
    }
}
