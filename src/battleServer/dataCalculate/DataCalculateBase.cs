/*
 * Computes the combat numbers for one attack or heal from the attributes of an attacker, a target
 * and the skill's hurt data. setParams must run first: it copies attack and defence attributes
 * into protected fields, derives the skill coefficient and applies the element counter. The factor
 * methods then read those fields. hitChanceFactor and critFactor roll UnityEngine.Random, so
 * repeated calls can give different results, while defFactor and finalTouch are deterministic.
 * result multiplies attack, skill coefficient and a factor the caller supplies, and the heal
 * methods return negative values, matching the negative hurt values the heal states send.
 */
using System;
using UnityEngine;

namespace battleServer.dataCalculate
{
    public class DataCalculateBase {

        /// <summary>
        /// These fields are filled by setParams. Until a call succeeds they stay at 0, except
        /// SkillLev and FriendMaxHp, which start at 1.
        /// </summary>
        protected float AttackerDamage;
        protected float AttackerDamageAddition;
        protected float AttackerCrit;
        protected float AttackerCritAddition;
        protected float AttackerCritHurtAddition;
        protected float AttackerHitChance;
        protected float AttackerHitChanceAddition;
        protected float AttackerArmorPenetration;
        protected float AttackerHurtAddition;
        protected float SkillCoefficient;
        protected float SkillGrowupValue;

        protected float DefenderArmor;
        protected float DefenderArmorAddition;
        protected float DefenderAntiCrit;
        protected float DefenderAntiCritAddition;
        protected float DefenderDodgeChance;
        protected float DefenderDodgeChanceAddition;
        protected float DefenderHurtReduction;

        protected float SkillLev           = 1.0f;
        protected float FriendMaxHp        = 1.0f;

        public DataCalculateBase() { }

        public void setParams(int idPlayer, int idTarget, battleServer.skill.HurtData data)
        {
            Battle3DManager battleMgr = Utils.Singleton<Battle3DManager>.getInstance();

            battleServer.player.PlayerDataBase playerObj =  battleMgr.PlayerDataMgr.getPlayerData(idPlayer);
            battleServer.player.PlayerDataBase targetObj = battleMgr.PlayerDataMgr.getPlayerData(idTarget);
            battleServer.skill.SkillDynamicObject skillDynObj =
                    battleMgr.SkillDynDataMgr.getSkillDynObj(data.uuidSkill);

            // If any of the three lookups fails, the method returns and leaves every field as it
            // was before the call.
            if (playerObj == null || targetObj == null || skillDynObj == null)
                return;

            this.AttackerDamage = playerObj.getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_ATK);
            this.AttackerCrit = playerObj.getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_CRIT);
            this.AttackerCritAddition = playerObj.getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_CRIT_ADDITION);
            this.AttackerCritHurtAddition = playerObj.getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_CRIT_HURT_ADDITION);
            this.AttackerHitChance = playerObj.getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_RATING);
            this.AttackerArmorPenetration = playerObj.getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_ARMOR_PENETRATION);
            this.AttackerHitChanceAddition = playerObj.getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_RATING_ADDITION);
            this.AttackerHurtAddition = playerObj.getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_HURT_ADDITION);

            this.DefenderArmor = targetObj.getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_DEF);
            this.DefenderArmorAddition = targetObj.getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_DEF_ADDITION);
            this.DefenderAntiCrit = targetObj.getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_CRIT_RES);
            this.DefenderAntiCritAddition = targetObj.getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_CRIT_RES_ADDITION);
            this.DefenderDodgeChance = targetObj.getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_DODGE);
            this.DefenderDodgeChanceAddition = targetObj.getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_DODGE_ADDITION);
            this.DefenderHurtReduction = targetObj.getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_HURT_REDUCTION);

		    this.FriendMaxHp = targetObj.getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_HP_MAX);

            this.SkillGrowupValue = data.fLevGrowupValue;
            this.SkillLev = data.nLev;
            // The coefficient grows linearly with level. A base of 1.2 with growth 0.1 at level 3
            // gives 1.2 + 0.1 × 2 = 1.4, and at level 1 it is the base alone.
            this.SkillCoefficient = data.fCoefficient + data.fLevGrowupValue * (data.nLev - 1);

            // The element counter runs last so that its bonuses add onto the attributes just read.
            propertyCounter(playerObj, targetObj);
        }

        private void propertyCounter(battleServer.player.PlayerDataBase objPlayer, battleServer.player.PlayerDataBase objTarget)
        {
            // Fire beats wind, water beats fire and wind beats water; the reverse pairing sets
            // bEleBand. Equal elements and any other element type leave both flags false.
            bool bEleBonus = false;
            bool bEleBand = false;
            if (objPlayer.ElementType == battleServer.player.EHeroElementType.eFire)
            {
                if (objTarget.ElementType == battleServer.player.EHeroElementType.eWind)
                {
                    bEleBonus = true;
                }
                else if (objTarget.ElementType == battleServer.player.EHeroElementType.eWater)
                {
                    bEleBand = true;
                }
            }
            else if (objPlayer.ElementType == battleServer.player.EHeroElementType.eWater)
            {
                if (objTarget.ElementType == battleServer.player.EHeroElementType.eFire)
                {
                    bEleBonus = true;
                }
                else if (objTarget.ElementType == battleServer.player.EHeroElementType.eWind)
                {
                    bEleBand = true;
                }
            }
            else if (objPlayer.ElementType == battleServer.player.EHeroElementType.eWind)
            {
                if (objTarget.ElementType == battleServer.player.EHeroElementType.eWater)
                {
                    bEleBonus = true;
                }
                else if (objTarget.ElementType == battleServer.player.EHeroElementType.eFire)
                {
                    bEleBand = true;
                }
            }

            if(bEleBonus)
            {
                // A favourable matchup adds 0.5 to crit hurt and 0.15 to hurt addition. A bEleBand
                // matchup instead raises the defender's reduction by 0.15, so finalTouch drops by
                // that amount.
                this.AttackerCritHurtAddition += 0.5f;
                this.AttackerHurtAddition += 0.15f;
            }
            else if(bEleBand)
            {
                this.DefenderHurtReduction += 0.15f;
            }
        }

        /// <summary>
        /// The miss chance starts at 2 percent and rises only when the defender's dodge exceeds the
        /// attacker's rating. It climbs through piecewise bands whose slope shrinks as the gap
        /// grows and is capped at 80 percent. The method returns 0 on a miss and 1 on a hit, so the
        /// result can be used as a multiplier.
        /// </summary>
        public float hitChanceFactor()
        {
            float fDefenderDodgeChance = DefenderDodgeChance;
            float fAttackerHitChance = AttackerHitChance;

            float detRating = fDefenderDodgeChance - fAttackerHitChance;
            float finalFactor = 0.02f;

            // Example with a gap of 300: the first 100 give 0.03, and 200 × 0.0002 adds 0.04, for
            // 0.07. Adding the 0.02 base gives 0.09, a 9 percent miss chance.
            if (detRating > 0)
            {
                float factor = 0;
                if (detRating <= 100)
                {
                    factor += detRating * 0.0003f;
                }
                else if (detRating <= 500)
                {
                    // Each constant is the full sum of the lower bands, such as 100 × 0.0003 =
                    // 0.03 and 400 × 0.0002 = 0.08. This keeps the curve continuous at each band
                    // boundary.
                    factor += 0.030000001f;
                    factor += (detRating - 100) * 0.0002f;
                }
                else if (detRating <= 1000)
                {
                    factor += 0.030000001f;
                    factor += 0.08f;
                    factor += (detRating - 500) * 0.0001f;
                }
                else if (detRating <= 10000)
                {
                    factor += 0.030000001f;
                    factor += 0.08f;
                    factor += 0.049999997f;
                    factor += (detRating - 1000) * 0.00005f;
                }
                else
                {
                    factor += 0.030000001f;
                    factor += 0.08f;
                    factor += 0.049999997f;
                    factor += 0.45f;
                    factor += (detRating - 10000) * 0.00004f;
                }

                finalFactor = factor + 0.02f;

            }
            // The cap is reached at a gap of 14,250: 0.61 from the bands up to 10,000, plus 4,250
            // × 0.00004 = 0.17, plus the 0.02 base.
            finalFactor = Mathf.Min(finalFactor, 0.8f);

            // The chance is scaled to percent so it can be compared with an integer roll. A
            // fractional percent such as 9.5 makes rolls 0 to 9 miss.
            finalFactor *= 100;
            int randNum = UnityEngine.Random.Range(0, 100);
            // Range(0, 100) returns 0 to 99, so a 2 percent chance misses on rolls 0 and 1.
            if(randNum < finalFactor)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Builds a multiplier from armour against attack. Armour is first reduced by the
        /// penetration fraction, then the absolute gap runs through piecewise bands. Armour above
        /// attack lowers damage by the band value, and attack at or above armour raises it. The
        /// result is clamped to the range 0.3 to 1.5.
        /// </summary>
        public float defFactor()
        {
            // Penetration is a fraction. A value of 0.25 keeps three quarters of the armour, and a
            // value above 1 makes effective armour negative.
            float fDefenderArmor = DefenderArmor * (1 - AttackerArmorPenetration);
            float fAttackerDamage = AttackerDamage;
            float detRating = fDefenderArmor - fAttackerDamage;

            float factor = 0f;
            float absDetRating = Mathf.Abs(detRating);

            if (absDetRating <= 100)
            {
                factor +=  absDetRating * 0.0005f;
            }
            else if (absDetRating <= 200)
            {
                factor += 0.050000001f;
                factor += (absDetRating - 100) * 0.0003f;
            }
            else if (absDetRating <= 500)
            {
                factor += 0.050000001f;
                factor += 0.030000001f;
                factor += (absDetRating - 200) * 0.0002f;
            }
            else if (absDetRating <= 1000)
            {
                factor += 0.050000001f;
                factor += 0.030000001f;
                factor += 0.059999999f;
                factor += (absDetRating - 500) * 0.0001f;
            }
            else if (absDetRating <= 5000)
            {
                factor += 0.050000001f;
                factor += 0.030000001f;
                factor += 0.059999999f;
                factor += 0.049999997f;
                factor += (absDetRating - 1000) * 0.00004f;
            }
            else
            {
                factor += 0.050000001f;
                factor += 0.030000001f;
                factor += 0.059999999f;
                factor += 0.049999997f;
                factor += 0.160000011f;
                factor += (absDetRating - 5000) * 0.00001f;
            }

            // Example: armour 1,000 with no penetration against attack 700 gives a gap of 300, so
            // the factor is 0.05 + 0.03 + 100 × 0.0002 = 0.10 and damage is multiplied by 0.90.
            // With the two values swapped the multiplier is 1.10.
            float finalFactor = (detRating > 0.0f) ? (1.0f - factor) : (1.0f + factor);
            // The floor of 0.3 is reached when armour leads by 40,000. The ceiling of 1.5 is
            // reached when attack leads by 20,000.
            finalFactor = Mathf.Max(finalFactor, 0.3f);
            finalFactor = Mathf.Min(finalFactor, 1.5f);
            return finalFactor;
        }

        /// <summary>
        /// The crit chance is 2 percent plus a bonus when crit exceeds the defender's anti-crit,
        /// capped at 85 percent. A crit returns 1.5 plus the crit hurt addition, so an element
        /// bonus of 0.5 gives 2.0; a non-crit returns 1.0.
        /// </summary>
        public float critFactor()
        {
            float critRes = AttackerCrit - DefenderAntiCrit;
            float finalFactor = 0.02f;

            if (critRes > 0)
            {
                float factor = 0;
                if (critRes <= 500)
                {
                    // A gap of 400 gives 400 × 0.0003 = 0.12, a 14 percent chance. The band edge
                    // at 500 gives 0.15, and the 85 percent cap is reached at a gap of 7,300.
                    factor += critRes * 0.0003f;
                }
                else
                {
                    factor += 0.15f;
                    factor += (critRes - 500) * 0.0001f;
                }
                finalFactor = factor + 0.02f;

            }

            finalFactor = Mathf.Min(finalFactor, 0.85f);

            finalFactor *= 100;
            int randNum = UnityEngine.Random.Range(0, 100);
            if(randNum < finalFactor)
            {
                return 1.5f + this.AttackerCritHurtAddition;
            }
            else
            {
                return 1.0f;
            }
        }

        public float finalTouch()
        {
            // The terms are additive: a hurt addition of 0.15 and a reduction of 0.05 give 1.10.
            // The code does not stop the result from reaching zero or going below it.
            return 1.0f + AttackerHurtAddition - DefenderHurtReduction;
        }

        /*治疗效果=攻击方攻击力×技能系数×暴击系数*/
        public int heal1(float critFactor)
        {
            // The value is truncated toward zero and then negated. Attack 500, coefficient 1.2 and
            // crit 1.5 give 900, returned as -900.
            return -(int)(AttackerDamage * SkillCoefficient * critFactor);
        }

        public int heal2()
        {
            // Heals a share of the target's maximum HP as read in setParams, not the attacker's.
            // Max HP 2,000 with coefficient 0.1 returns -200.
            return -(int)(FriendMaxHp * SkillCoefficient);
        }

        public float result(float factor)
        {
            // The factor comes from the caller. A factor of 0 from a miss in hitChanceFactor makes
            // the result 0.
            return AttackerDamage * factor * SkillCoefficient;
        }
    }
}
