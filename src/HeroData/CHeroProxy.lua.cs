/*
 * Lists hero attribute codes: base stats from 101, their addition variants, and then codes at 1000
 * and above.
 */
using UnityEngine;

namespace HeroData
{
    public enum HeroAttrType
    {
        HERO_ATTR_BASE = 100,
        HERO_ATTR_HP_MAX = 101,
        HERO_ATTR_ATK = 102,
        HERO_ATTR_DEF = 103,
        HERO_ATTR_CRIT = 104,
        HERO_ATTR_CRIT_RES = 105,
        HERO_ATTR_RATING = 106,
        HERO_ATTR_DODGE = 107,
        HERO_ATTR_HP_MAX_ADDITION = 108,
        HERO_ATTR_ATK_ADDITION = 109,
        HERO_ATTR_DEF_ADDITION = 110,
        HERO_ATTR_CRIT_ADDITION = 111,
        HERO_ATTR_CRIT_RES_ADDITION = 112,
        HERO_ATTR_RATING_ADDITION = 113,
        /// <summary>
        /// Numbering jumps from 113 to 120 here, so 114 to 119 have no name.
        /// </summary>
        HERO_ATTR_DODGE_ADDITION = 120,
        HERO_ATTR_ARMOR_PENETRATION = 121,
        HERO_ATTR_CRIT_HURT_ADDITION = 122,
        HERO_ATTR_HURT_ADDITION = 123,
        HERO_ATTR_HURT_REDUCTION = 124,
        HERO_ATTR_MOVE_SPEED = 125,
        HERO_ATTR_ATTACK_SPEED = 126,
        /// <summary>
        /// These last codes sit well past 126, so a range test over 101 to 126 does not include
        /// them.
        /// </summary>
        HERO_ATTR_BATTLE = 1000,
        HERO_ATTR_CURRENT_HP = 1001,
        HERO_ATTR_SLASH_KILL_PROBABILITY = 1005,
    }
}
