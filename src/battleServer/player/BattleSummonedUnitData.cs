/*
 * Holds the state of a unit summoned by another combatant: the master id, the referencing skill,
 * inheritance and damage ratios, a count limit and survival timing. setInheritedAttributeValues
 * copies and scales the master's attributes through the Battle3DManager singleton, so the master
 * must already be registered there. isSurvivalTimeRunOut compares Unity's Time.time with the
 * stored start time.
 */
using System;
using UnityEngine;
using battleServer.player;
using battleServer;

namespace battleServer.player
{
    public class BattleSummonedUnitData : PlayerDataBase
    {
        private int _idMaster;
        private int _idRefSkill;
        private int _nInheritedRatio;
        private int _nDamageRatio = 100;    // default ratio 100%
        private int _nMaxCount = 1;         // 寄居蟹独有的参数，道具每次召唤宠物可以召唤的个数
        private float _fSurvivalTime;
        private float _fStartTime;
        private float _fMoveSpeed;
        private bool _bMonsterGod = false;

        /// <summary>
        /// The master id is fixed here, because idMaster has no setter.
        /// </summary>
        public BattleSummonedUnitData(int idPlayer, int idMaster) : base(idPlayer, battleBaseDefine.EBattlePlayerType.eSummoned)
        {
            _idMaster = idMaster;
        }

        public int idMaster
        {
            get { return _idMaster; }
        }

        public int idRefSkill
        {
            get { return _idRefSkill; }
            set { _idRefSkill = value; }
        }

        /// <summary>
        /// 属性继承比例
        /// </summary>
        public int InheritedRatio
        {
            get { return _nInheritedRatio; }
            set { _nInheritedRatio = value; }
        }

        /// <summary>
        /// 持续时间
        /// </summary>
        public float SurvivalTime
        {
            get { return _fSurvivalTime; }
            set { _fSurvivalTime = value; }
        }

        /// <summary>
        /// 伤害系数
        /// </summary>
        public int DamageRatio
        {
            get { return _nDamageRatio; }
            set { _nDamageRatio = value; }
        }
        
        /// <summary>
        /// 最大数量
        /// </summary>
        public int MaxCount
        {
            get { return _nMaxCount; }
            set { _nMaxCount = value; }
        }

        /// <summary>
        /// 召唤时间
        /// </summary>
        public float StartTime
        {
            get { return _fStartTime; }
            set { _fStartTime = value; }
        }

        /// <summary>
        /// 移动速度
        /// </summary>
        [Obsolete("弃用的属性, 请使用 <HERO_ATTR_MOVE_SPEED> 来取移动速度")]
        public float MoveSpeed
        {
            get { return _fMoveSpeed; }
            set { _fMoveSpeed = value; }
        }

        public bool MonsterGod
        {
            get { return _bMonsterGod; }
            set { _bMonsterGod = value; }
        }

        public void setInheritedAttributeValues()
        {
            // If the master cannot be found, no attribute is copied and the summon keeps whatever
            // it already holds.
            PlayerDataBase playerDataBase = Utils.Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(_idMaster);
            if (playerDataBase == null)
            {
                return;
            }

            // The cast comes before the division, so a ratio of 50 gives 0.5 rather than integer
            // 0.
            float nRatio = (float)_nInheritedRatio / 100;
            // Copies ids 101 through 123 that the master has set; ids the master lacks are left
            // untouched on the summon.
            for (int i = 101; i < 124; i++)
            {
                if (playerDataBase.checkAttribute(i))
                {
                    float source = playerDataBase.getAttribute<float>(i);
                    float destination = source;
                    // Only ids 101 to 103 are scaled. With ratio 50, a master value of 200 becomes
                    // 100, while id 110 at 30 is copied as 30.
                    if (i >= 101 && i <= 103)
                    {
                        destination *= nRatio;
                    }
                    setAttribute(i, destination);
                }
            }

            // 将血量属性设置为与最大血量相等
            float maxHP = playerDataBase.getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_HP_MAX) * nRatio;
            // HP is set to the summon's own scaled max HP.
            setAttribute(HeroData.HeroAttrType.HERO_ATTR_CURRENT_HP, maxHP);

            // 设置召唤物攻击间隔
            float fInterval = 1.0f;
            float fPreDelay = 1.0f;
            // Ids 125 and 126 lie outside the copied range and get fixed 1.0 values, not values
            // taken from the master.
            setAttribute(125, fInterval);
            setAttribute(126, fPreDelay);
        }

        /// <summary>
        /// 判断生存时间是否耗尽
        /// </summary>
        /// <returns></returns>
        public bool isSurvivalTimeRunOut()
        {
            // A start time of about 0 is treated as not started and never expires. Otherwise, with
            // start 10 and survival 5, the unit runs out once Time.time exceeds 15; at exactly 15
            // it does not.
            if (Mathf.Approximately(_fStartTime, 0))
            {
                return false;
            }

            if (Time.time - _fStartTime > _fSurvivalTime)
            {
                return true;
            }

            return false;
        }

    }
}
