/*
 * An execute state that watches hurt dealt to its first target. When that target's HP share is at
 * or below a threshold, it turns the hit into a killing blow. start converts the percent in data1
 * to a fraction, and hurtPostProcess runs the check and raises PLAYER_SLASH_KILL. Data slot 3 can
 * exclude boss monsters.
 */
using UnityEngine;

namespace battleServer.database
{
    public class SkillFixedSlashKillState : SkillStateBase
    {
        private float _fKillPercentage = 0.0f;

        public SkillFixedSlashKillState(int uuidDynMagicEffect, int idStateType, int nLev)
            : base(uuidDynMagicEffect, idStateType, ESkillStateCode.eSlashKill, nLev)
        { }

        public override float effectiveTime()
        {
            return _fData2 / 1000.0f;
        }

        public bool bossTargetValid()
        {
            // A filter value of 1 excludes bosses. Any other value, including 0, lets bosses be
            // executed.
            int bossTargetFilter = (int)_fData3;
            if (bossTargetFilter == 1)
            {
                return false;
            }

            return true;
        }

        public override void start()
        {
            // Converts the percent to a fraction, so 20 becomes 0.2. Until start runs the
            // threshold is 0, and only a target at 0 HP or below would qualify.
            _fKillPercentage = _fData1 / 100.0f;
        }

        public override void clear()
        {
        }

        public override int hurtPostProcess(int idPlayer, int idHurtTarget, int nHurtValue)
        {
            if(_Targets.Count == 0)
            {
                return nHurtValue;
            }

            // Only the first target is checked; hurt to any other id passes through unchanged.
            if (idHurtTarget == _Targets[0])
            {
                battleServer.player.PlayerDataBase playerData = 
                    Utils.Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(idHurtTarget);
                if (playerData == null || playerData.isDead())
                {
                    return nHurtValue;
                }

                battleServer.player.BattleMonsterData monster = playerData as battleServer.player.BattleMonsterData;
                if (monster != null && monster.isBoss && !bossTargetValid())
                {
                    return nHurtValue;
                }

                float hp    = playerData.getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_CURRENT_HP);
                float hpMax = playerData.getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_HP_MAX);
                // The check uses HP from before this hit. Current HP 150 of max 1,000 is 0.15, so
                // with a 0.2 threshold the hit becomes 150 rounded up, exactly the remaining HP.
                float hpPercentage = hp / hpMax;
                if (hpPercentage <= _fKillPercentage)
                {
                    BattleEventArgs bea = BattleEventArgs.GetOne();
                    bea.iData1 = idHurtTarget;

                    battleBaseDefine.BattleEventsManager.CallEvent(
                        battleBaseDefine.BattleEventID.PLAYER_SLASH_KILL, bea, false);
                    return Mathf.CeilToInt(hp);
                }
                return nHurtValue;
            }
            return nHurtValue;
        }
    }
}
