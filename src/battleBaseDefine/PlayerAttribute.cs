
namespace battleBaseDefine
{
    /// <summary>
    /// 英雄属性
    /// </summary>
    public class PLAYER_ATTRIBUTE
    {
        /// <summary>
        /// 力量
        /// </summary>
        public static int STRENGTH = 0;

        /// <summary>
        /// 敏捷
        /// </summary>
        public static int AGILITY = 1;

        /// <summary>
        /// 智力
        /// </summary>
        public static int INTELLIGENCE = 2;

        /// <summary>
        /// 生命
        /// </summary>
        public static int MAX_HP = 3;

        /// <summary>
        /// 物理攻击
        /// </summary>
        public static int PHYSICAL_ATTACK = 4;

        /// <summary>
        /// 魔法攻击
        /// </summary>
        public static int MAGIC_ATTACK = 5;

        /// <summary>
        /// 物理护甲
        /// </summary>
        public static int PHYSICAL_ARMOR = 6;

        /// <summary>
        /// 魔法防御
        /// </summary>
        public static int MAGIC_RESISTANCE = 7;

        /// <summary>
        /// 物理暴击
        /// </summary>
        public static int PHYSICAL_CRIT = 8;

        /// <summary>
        /// 魔法暴击
        /// </summary>
        public static int MAGIC_CRIT = 9;

        /// <summary>
        /// 闪避
        /// </summary>
        public static int EVADE = 10;

        /// <summary>
        /// 吸血
        /// </summary>
        public static int BLOOD_SUCK = 11;

        /// <summary>
        /// 物理穿透
        /// </summary>
        public static int ARMOR_PENETRATION = 12;

        /// <summary>
        /// 魔法穿透
        /// </summary>
        public static int MAGIC_PENETRATION = 13;

        /// <summary>
        /// 生命恢复
        /// </summary>
        public static int HP_RECOVERY = 14;

        /// <summary>
        /// 移动速度
        /// </summary>
        public static int MOVE_SPEED = 15;

        /// <summary>
        /// 攻击速度
        /// </summary>
        public static int ATTACK_SPEED = 16;

        /// <summary>
        /// 物理额外伤害
        /// </summary>
        public static int PHYSICAL_DAMAGE_EX = 17;

        /// <summary>
        /// 魔法额外伤害
        /// </summary>
        public static int MAGIC_DAMAGE_EX = 18;

        /// <summary>
        /// 暴击额外伤害
        /// </summary>
        public static int CRIT_DAMAGE_EX = 19;

        /// <summary>
        /// 生命
        /// </summary>
        public static int HP = 20;
    }

    /// <summary>
    /// Local battle message codes; they start at 1001 and each type must keep a distinct value.
    /// </summary>
    public class ELocalBattleMessageType
    {
        public static int eLevelMonsterTriggerInfo = 1001;
        public static int eSkillAction = 1002;
        public static int eSkillDamage = 1003;
        public static int eSkillBuffAndDebuff = 1004;
        public static int ePlayerInfo = 1005;
        public static int ePlayerInfoUpdate = 1006;
        public static int eChangeMainHero = 1007;
        public static int ePathSync = 1008;
    }

    /// <summary>
    /// Runtime data for one magic effect instance; arrTarget lists the affected player ids.
    /// </summary>
    public class MagicDynData
    {
        public int uuidMagicEffect;
        public int idMagicEffectType;
        public int nLev;
        public int uuidSkill;
        public int idPlayer;
        public int[] arrTarget;

        /// <summary>
        /// 持续时间
        /// </summary>
        public float fDuration;
    }
}
