/*
 * A summon state that creates all of its summoned units at once when it starts and has no duration
 * of its own. Its numbers come from the base data slots: shape id, attribute ratio grown by level,
 * lifetime in milliseconds, damage ratio and unit count. start builds one summoned-unit record per
 * unit and fires a creation event for each, passing its index and the total.
 */
using UnityEngine;

namespace battleServer.database
{
    public class SkillConjureState : SkillStateBase
    {
        public SkillConjureState(int uuidDynMagicEffect, int idStateType, int nLev) :
            base(uuidDynMagicEffect, idStateType, ESkillStateCode.eConjure, nLev)
        { }

        public int getShapeid()
        {
            return Mathf.FloorToInt(_fData1);
        }

        public int attributeRatio()
        {
            // Level growth: a ratio of 50 with growth 5 at level 4 gives 50 + 3 × 5 = 65,
            // truncated toward zero.
            return (int)(_fData2 + (_nLevel - 1) * _fData6);
        }

        public int damageRatio()
        {
            return (int)_fData4;
        }

        public float survivalTime()
        {
            return _fData3 / 1000.0f;
        }

        public int maxLiveCount()
        {
            return Mathf.FloorToInt(_fData5);
        }

        public override float effectiveTime()
        {
            return 0.0f;
        }

        public override void start()
        {
            int idShape = getShapeid();
            int idOwner = _idPlayer;
            int nLev = _nLevel;
            int attributeRatio = this.attributeRatio();
            float survivalTime = this.survivalTime();
            int damageRatio = this.damageRatio();
            int maxLiveCount = this.maxLiveCount();
            // A count of zero or less creates nothing. Every unit gets the same parameters and
            // start time and differs only in the index passed to the event.
            for (int i = 0; i < maxLiveCount; ++i)
            {
                battleServer.player.PlayerDataManager playerDataMgr = Utils.Singleton<Battle3DManager>.getInstance().PlayerDataMgr;
                int nWeaponLev = 1;
                battleServer.player.BattleSummonedUnitData summonedUnitData = playerDataMgr.createSummonedUnitData(
                    idShape, idOwner, nLev, nWeaponLev, attributeRatio, survivalTime, damageRatio, maxLiveCount
                );
                summonedUnitData.idRefSkill = _idSkill;
                summonedUnitData.StartTime = UnityEngine.Time.time;

                battleBaseDefine.BattleEventsDefine.fireCreateSummonedUnitEvent(summonedUnitData, i, maxLiveCount);
            }
        }
    }
}
