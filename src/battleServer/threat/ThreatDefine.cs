namespace battleServer.threat
{
    /// <summary>
    /// Plain static fields, not constants, so they can be changed at run time.
    /// </summary>
    public class ThreatDefine
    {
        public static bool THREAT_REDUCE_SWITCH = false;
        /// <summary>
        /// 默认威胁值
        /// </summary>
        public static float THREAT_DEFAULT_VALUE = 1;
        /// <summary>
        /// 伤害威胁系数
        /// </summary>
        public static float THREAT_VALUE_OF_HURT = 1.0f;
        /// <summary>
        /// 治疗威胁系数
        /// </summary>
        public static float THREAT_VALUE_OF_HEAL = 0.5f;
        /// <summary>
        /// 技能威胁系数
        /// </summary>
        public static float THREAT_VALUE_OF_SKILL = 1.2f;
        /// <summary>
        /// 顶移威胁率，当选择第一目标后不足此百分比时换目标
        /// </summary>
        public static float THREAT_VALUE_OVER_TANK = 1.2f;
        /// <summary>
        /// 威胁列表个数
        /// </summary>
        public static int THREAT_LIST_MAX_COUNT = 6;
        /// <summary>
        /// 每多少秒自动下降一次威胁
        /// </summary>
        public static float THREAT_REDUCE_SPEED_WITH_TIME = 10;
        /// <summary>
        /// 防御威胁系数
        /// </summary>
             public static float THREAT_VALUE_HERO_DEFEND = 4.5f;
        /// <summary>
        /// 加血威胁系数
        /// </summary>
        public static float THREAT_VALUE_HERO_BLOOD = 1.8f;
        /// <summary>
        /// 攻击威胁系数
        /// </summary>
        public static float THREAT_VALUE_HERO_ATTCK = 1f;
        
    }
}
