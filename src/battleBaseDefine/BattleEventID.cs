/*
 * Numeric IDs for battle-layer events, used as keys when callbacks are registered with and raised
 * through BattleEventsManager. Each ID maps to one combined callback chain there, so two names
 * with the same value would share listeners. The values run in hexadecimal from 0x1 to 0x34, with
 * 0x2f unused.
 */
using System;
using EventManager;
namespace battleBaseDefine
{
    /// <summary>
    /// 战场系统底层事件ID枚举
    /// 只有受战场系统直接控制的表现逻辑才需在此注册，战场逻辑开始先调用清理，战场逻辑结束时移除
    /// 战斗相关表现逻辑非战场底层事件，只是战场驱动的表现，需请参考SceneEvent
    /// </summary>
    public class BattleEventID 
    {
        /// <summary>
        /// The class holds only static fields, so instances carry no state.
        /// </summary>
        public BattleEventID(){}
        /// <summary>
        /// These are static fields rather than constants, so they cannot be used as switch case
        /// labels or attribute arguments.
        /// </summary>
        public static UInt32 SKILL_START = 0x1;                     //Enum技能开始
        public static UInt32 SKILL_SING_START = 0x2;                //Enum技能持续开始
        public static UInt32 SKILL_SING_END = 0x3;                  //Enum技能持续结束
        public static UInt32 SKILL_CAST_START = 0x4;                //Enum技能颂读开始
        public static UInt32 SKILL_CAST_END = 0x5;                  //Enum技能颂读结束
        public static UInt32 SKILL_TRAJ_START = 0x6;                //Enum技能弹道开始
        public static UInt32 SKILL_TRAJ_END = 0x7;                  //Enum技能弹道结束
        public static UInt32 SKILL_END = 0x8;                       //Enum技能结束
        public static UInt32 SKILL_INTERRUPT = 0x9;                 //Enum技能打断
        public static UInt32 SKILL_HIT_TARGET = 0xa;                //Enum技能命中目标
        public static UInt32 MANUALLY_SELECT_TARGET = 0xb;          //Enum（手动）选择目标

        /// <summary>
        /// Player state and drop notifications continue the sequence directly after the skill
        /// lifecycle IDs, starting at 0xc.
        /// </summary>
        public static UInt32 PLAYER_HURT = 0xc;                     //Enum玩家受伤
        public static UInt32 PLAYER_REAL_HURT = 0xd;                //Enum玩家实际受伤值
        public static UInt32 PLAYER_DODGE_ATTACK = 0xe;             //Enum玩家闪避攻击
        public static UInt32 PLAYER_HP_UPDATE = 0xf;                //Enum战场玩家血量更新
        public static UInt32 PLAYER_BLOOD_SUCK = 0x10;              //Enum玩家吸血
        public static UInt32 PLAYER_DEAD = 0x11;                    //Enum战场玩家死亡
        public static UInt32 GOLD_DROP = 0x12;                      //Enum金币掉落
        public static UInt32 TREASURE_CHEST_DROP = 0x13;            //Enum宝箱掉落
        public static UInt32 AUTO_BATTLE_SWITCH = 0x14;             //Enum自动战斗开关

        /// <summary>
        /// Speed updates, battle end, preload and resurrection IDs continue from 0x15 without gaps.
        /// </summary>
        public static UInt32 ATTACK_SPEED_UPDATE = 0x15; //Enum攻击速度更新	
        public static UInt32 MOVE_SPEED_UPDATE = 0x16; //Enum移动速度更新
        public static UInt32 LAST_HIT = 0x17; //Enum心跳期间最后产生受击的检查
        public static UInt32 INTERRUPT_PLAYER_CASTING = 0x18; //Enum打断玩家线程阻塞，使得有新的任务
        public static UInt32 BATTLE_END = 0x19; //Enum战斗结束
        public static UInt32 PRELOAD_COMPLETE = 0x1a; //Enum预加载资源完成
        public static UInt32 PLAYER_RESURRECTION = 0x1b; //Enum玩家复活
        public static UInt32 PLAYER_HURT_IMMUNITY = 0x1c; //Enum玩家免疫伤害
        public static UInt32 AUTO_RELEASE_SKILL_SWITCH = 0x1d; //Enum自动释放技能开关

        //每个事件都关联BattlePlayer以及BattleSkill对象，具体见战场事件基础类BattleEventArgs
        public static UInt32 SKILL_START_REQUEST = 0x1e; //EnumBattleEventArgsTargetSkillInfo技能开始请求
        /// <summary>
        /// Request IDs 0x1e to 0x26 form a block apart from the SKILL_* notifications above, so a
        /// listener for SKILL_START does not receive SKILL_START_REQUEST.
        /// </summary>
        public static UInt32 SKILL_SING_REQUEST = 0x1f; //EnumBattleEventArgsTargetSkillInfo技能持续请求
        public static UInt32 SKILL_CAST_REQUEST = 0x20; //EnumBattleEventArgsTargetSkillInfo技能颂读请求
        public static UInt32 SKILL_TRAJECT_REQUEST = 0x21; //EnumBattleEventArgsTargetSkillInfo技能弹道请求
        public static UInt32 SKILL_END_REQUEST = 0x22; //EnumBattleEventArgsTargetSkillInfo技能结束请求
        public static UInt32 SKILL_ADD_HIT_TARGET_REQUEST = 0x23; //EnumBattleEventArgsTargetSkillInfoTargetList命中目标运算请求
        public static UInt32 SKILL_REMOVE_HIT_TARGET_REQUEST = 0x24; //EnumBattleEventArgsTargetSkillInfoTargetList移除处理目标请求
        public static UInt32 SKILL_SILENCED_REQUEST = 0x25; //EnumBattleEventArgsTargetSkillInfo技能沉默请求
        public static UInt32 PLAYER_TRANSFORM_SYN = 0x26; //EnumBattleEventArgsTargetSkillInfoPos客户端同步位置

        /// <summary>
        /// Touch open and touch close are distinct IDs, so a listener must register for both to
        /// follow a press from start to release.
        /// </summary>
        public static UInt32 SKILL_TOUCH_OPEN = 0x27;               //Enum开启技能（手指触摸）
        public static UInt32 SKILL_TOUCH_CLOSE = 0x28;              //Enum关闭技能（手指离开）
        public static UInt32 SKILL_ENTER_CD = 0x29;                 //Enum技能进入CD

        /// <summary>
        /// Magic effect add and remove are raised under separate IDs, so a listener tracking active
        /// effects registers for both 0x2a and 0x2b.
        /// </summary>
        public static UInt32 ADD_MAGIC_EFFECT = 0x2a;               //Enum添加魔法效果（增/减益）
        public static UInt32 DEL_MAGIC_EFFECT = 0x2b;               //Enum删除魔法效果

        public static UInt32 PLAYER_SLASH_KILL = 0x2c;              //Enum玩家斩杀
        public static UInt32 PLAYER_HP_WARNING = 0x2d;              //Enum玩家低血量警告

        /// <summary>
        /// 0x2f is skipped between CAMERA_SHAKE and ALL_MONSTER_DEAD, so a new ID given that value
        /// would not collide with an existing one.
        /// </summary>
        public static UInt32 CAMERA_SHAKE = 0x2e;                   //Enum镜头震动波
        public static UInt32 ALL_MONSTER_DEAD = 0x30;               //Enum全图怪物死亡

        public static UInt32 THREAT_LINK = 0x31;                    //Enum仇恨链连碎屏通知
        public static UInt32 ERROR_MESSAGE = 0x32;                  //Enum播放战场层错误
        public static UInt32 SHOW_SKILL_RANG_AREA = 0x33;           //Enum显示技能范围区域
        /// <summary>
        /// This is the highest value defined here; a new ID needs a value not already used above,
        /// such as 0x35, to get its own listener list.
        /// </summary>
        public static UInt32 BATTLE_KILL_ALL = 0x34;                 //Enum击杀全部-领主技能
    }

}
