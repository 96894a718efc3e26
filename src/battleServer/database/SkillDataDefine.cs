/*
 * Skill data enums: collider area behaviour, DOT value sources, magic effect types, target scope,
 * cast types, damage kinds, immunity handling, interrupt rules, state codes, value representation
 * and target selection.
 */
namespace battleServer.database
{
    public enum EColliderAreaAction
    {
        eNone = 0,
        eTrajFollow = 1,
        ePlayerFollow = 2,
        eMap = 3,
    }

    /// <summary>
    /// Members start at 1, so default(EDOTValueDependOf) is an unnamed 0.
    /// </summary>
    public enum EDOTValueDependOf
    {
        eSkillerBlood = 1,
        eTargetBlood = 2,
        eSkillerAttack = 3,
    }

    /// <summary>
    /// Value 2 has no member, so eCure is 3 and eAddState is 4.
    /// </summary>
    public enum EMagicEffectType
    {
        eDefault = 0,
        eHurt = 1,
        eCure = 3,
        eAddState = 4,
    }

    public enum ESKillTargetScopeType
    {
        eNone = 0,
        eSingle = 1,
        eMulti = 2,
    }

    public enum ESkillCastType
    {
        eTouch = 0,
        eNormalAttack = 1,
        eDamaged = 2,
        eDodge = 3,
        eCrit = 4,
        eEnterSence = 5,
        eTouchContinue = 6,
        eEnemyDead = 7,
        eFriendDead = 8,
        eSelfDead = 9,
        eSkill = 10,
        eManualSelectArea = 11,
    }

    public enum ESkillDamageType
    {
        eDefault = 0,
        eHeal = 1,
        eState = 2,
    }

    /// <summary>
    /// eNone at 0 is the default.
    /// </summary>
    public enum ESkillIgnoreImmunityType
    {
        eNone = 0,
        eOnlyHurt = 1,
        eWithoutHurt = 2,
    }

    public enum ESkillInterruptedType
    {
        eForbid = 0,
        eDamaged = 1,
        eState = 2,
    }

    /// <summary>
    /// Apart from eNone, codes run from 101 to 129 in steps of one, and eFrozen stands apart at
    /// 1011.
    /// </summary>
    public enum ESkillStateCode
    {
        eNone = 0,
        eDizzy = 101,
        eBind = 102,
        eSilence = 103,
        eAtkForbidden = 104,
        eChaos = 105,
        eShapeShift = 106,
        eDamageImmunity = 107,
        eDamageSuck = 108,
        eRealDamage = 109,
        eSplashDamage = 110,
        eDOT = 111,
        eAttrUpdate = 112,
        eSkillCDUpdate = 113,
        eConjure = 114,
        eMove = 115,
        eTaunt = 116,
        eTerror = 117,
        eSkillLevUp = 118,
        eSlashKill = 119,
        eFixedSlashKill = 120,
        eScale = 121,
        eHurtDeflect = 122,
        eResurgence = 123,
        eHeal = 124,
        eAdditionalHurt = 125,
        eGhost = 126,
        eAccmltHurt2HP = 127,
        ePoisonedHurt = 128,
        eBloodHurt = 129,
        eFrozen = 1011,
    }

    /// <summary>
    /// Starts at 1, so the default is an unnamed 0.
    /// </summary>
    public enum ESkillStateValueRepresentationType
    {
        eNumeric = 1,
        ePercentage = 2,
    }

    /// <summary>
    /// Elemental selectors come as friend then enemy triples in the order water, fire, wind, the
    /// same order as eWater 1, eFire 2 and eWind 3 in EHeroElementType.
    /// </summary>
    public enum ETargetSelectType
    {
        eDefault = 0,
        eEnemy = 1,
        eFriend = 2,
        eAll = 3,
        eSelf = 4,
        eNull = 5,
        eFriendWater = 6,
        eFriendFire = 7,
        eFriendWind = 8,
        eEnemyWater = 9,
        eEnemyFire = 10,
        eEnemyWind = 11,
        eFriendHPLowest = 12,
        ePoint = 13,
    }
}
