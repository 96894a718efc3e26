/*
 * A heal-over-time state that applies a fixed number of heal ticks to each of its targets. Data
 * slot 2 picks the base for the heal amount: the caster's max HP, the target's max HP or the
 * caster's attack. The amount is either a flat value grown by level or a percentage of that base.
 * run counts ticks in _nHealDone and sends each heal as a negative hurt value through PLAYER_HURT,
 * skipping targets that are missing or dead.
 */
using battleServer.skill;

namespace battleServer.database
{
    public class SkillFixedHealState : SkillStateBase
    {
        /// <summary>
        /// Counts the ticks already used. It only grows, so once it reaches dotCount() this object
        /// heals no more.
        /// </summary>
        private int _nHealDone = 0;

        public SkillFixedHealState(int uuidDynMagicEffect, int idStateType, int nLev) :
            base(uuidDynMagicEffect, idStateType, ESkillStateCode.eHeal, nLev)
        { }

        public ESkillStateValueRepresentationType getValueRepresentType()
        {
            ESkillStateValueRepresentationType eRepresentType = ESkillStateValueRepresentationType.eNumeric;
            // The slot is floored: 1 means numeric and 2 means percentage. Any other value falls
            // back to numeric.
            switch (UnityEngine.Mathf.FloorToInt(_fData1))
            {
                case 1:
                    eRepresentType = ESkillStateValueRepresentationType.eNumeric;
                    break;
                case 2:
                    eRepresentType = ESkillStateValueRepresentationType.ePercentage;
                    break;
                default:
                    break;
            }

            return eRepresentType;
        }

        public float healValue(int idTarget)
        {
            // A calc type other than 1, 2 or 3, or a missing player, leaves the base at 0. A
            // percentage heal then comes out as 0, and a numeric heal is only the level growth.
            int nCalcType = UnityEngine.Mathf.FloorToInt(_fData2);
            float fBaseValue = 0.0f;
            if (nCalcType == 1)
            {
                // Self Max Hp
                battleServer.player.PlayerDataBase selfData =
                    Utils.Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(_idPlayer);
                if(selfData != null)
                {
                    fBaseValue = selfData.getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_HP_MAX);
                }
            }
            else if (nCalcType == 2)
            {
                // Target Max Hp
                battleServer.player.PlayerDataBase targetData =
                    Utils.Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(idTarget);
                if (targetData != null)
                {
                    fBaseValue = targetData.getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_HP_MAX);
                }
            }
            else if(nCalcType == 3)
            {
                // Self Atk
                battleServer.player.PlayerDataBase selfData =
                    Utils.Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(_idPlayer);
                if (selfData != null)
                {
                    fBaseValue = selfData.getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_ATK);
                }
            }

            ESkillStateValueRepresentationType eRepresenttype = getValueRepresentType();
            float healValue = 0.0f;
            if(eRepresenttype == ESkillStateValueRepresentationType.eNumeric)
            {
                // Numeric mode: data3 is a percent of the base and data4 is a flat amount per
                // level above 1. A base of 1,000 with data3 10 and data4 20 at level 3 gives 100 +
                // 40 = 140.
                healValue = _fData3 * fBaseValue / 100 + (_nLevel - 1) * _fData4;
            }
            else if(eRepresenttype == ESkillStateValueRepresentationType.ePercentage)
            {
                // Percentage mode: level growth adds to the percent instead. data3 10 and data4 2
                // at level 3 give 14 percent, so a base of 1,000 heals 140.
                healValue = (_fData3 + (_nLevel - 1) * _fData4) * fBaseValue / 100;
            }

            return healValue;
        }

        public int dotCount()
        {
            return UnityEngine.Mathf.FloorToInt(_fData5);
        }

        public override float effectiveTime()
        {
            // One interval longer than the ticks, as a tick needs more than one interval: 5 ticks
            // of 1000 ms run 6 seconds.
            return (_fData5 + 1) * healTimeInterval();
        }

        public float healTimeInterval()
        {
            return _fData6 / 1000.0f;
        }

        public override bool run(float fDelta)
        {
            // The base run result is discarded; this method's return value depends only on whether
            // a heal tick happened.
            base.run(fDelta);

            SkillDynamicMagicEffectObject magicEffectObj =
                Utils.Singleton<Battle3DManager>.getInstance().MagicEffectDataMgr.getDynMagicEffectObj(_uuidDynMagicEffect);
            // If the magic effect object is gone, the method returns true without healing. When it
            // exists, it supplies the caster id for the event.
            if (magicEffectObj == null)
            {
                return true;
            }

            // A tick heals only when this frame's delta exceeds the interval, at most dotCount()
            // times, and the return value tells the caller whether it did.
            bool bHealFlag = fDelta > healTimeInterval() && _nHealDone++ < dotCount();
            // Because && short-circuits, _nHealDone grows only on frames that pass the interval
            // test. The post-increment compares the old count, so with dotCount() 5 the ticks at
            // counts 0 to 4 heal.
            if (bHealFlag && (_Targets != null))
            {
                foreach (var idTarget in _Targets)
                {
                    float healValue = 0.0f;
                    healValue = this.healValue(idTarget);
                    ESkillStateValueRepresentationType eValueType = this.getValueRepresentType();
                    battleServer.player.PlayerDataBase playerData =
                        Utils.Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(idTarget);
                    if (playerData == null || playerData.isDead())
                    {
                        continue;
                    }

                    // The heal is rounded up and negated, so 140.2 becomes -141. A heal that
                    // rounds to 0, or a negative heal value, sends nothing, because only negative
                    // hurt values are raised.
                    int hurtValue = -1 * UnityEngine.Mathf.CeilToInt(healValue);
                    if (hurtValue < 0)
                    {
                        BattleEventArgs bea         = BattleEventArgs.GetOne();
                        bea.iData1                  = magicEffectObj.idPlayer;
                        bea.iData2                  = idTarget;
                        bea.iData3                  = hurtValue;
                        bea.iData4                  = _idSkill;
                        bea.bData1                  = false;
                        bea.bData2                  = false; // 非编辑器创建的技能状态都不计算
                        battleBaseDefine.BattleEventsManager.CallEvent(
                                                                battleBaseDefine.BattleEventID.PLAYER_HURT,
                                                                bea, true);
                    }
                }
            }
            return bHealFlag;
        }
    }
}
