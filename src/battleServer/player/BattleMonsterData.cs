/*
 * Extends the shared combatant data with monster-only flags: boss and guild-boss markers, the
 * guild-boss stage, a hero id and a trigger index. For world bosses, setWorldBossStage subscribes
 * to the battle time event. On each tick the handler picks a stage from the time thresholds and
 * rescales attack when the stage changes.
 */
using battleBaseDefine;
using UnityEngine;
using battleServer.database;

namespace battleServer.player
{
    public class BattleMonsterData : PlayerDataBase
    {
        bool _bBoss = false;
        bool _bGuildBoss = false;
        /// <summary>
        /// Starts at the enum's zero value, so stage index 0 never counts as a change; attack is
        /// only rescaled once the time moves past a threshold.
        /// </summary>
        EWorldBossStage _eWorldBossStage;
        EGuildBossStage _eGuildBossStage = EGuildBossStage.eFirst;
        int[] _WorldBossStageTimes;
        int[] _WorldBossStageParams;
        int _idHero;

        public BattleMonsterData(int idPlayer)
            : base(idPlayer, battleBaseDefine.EBattlePlayerType.eMonster)
        {
        }

        public bool isBoss
        {
            get { return _bBoss; }
            set { _bBoss = value; }
        }

        public bool GuildBoss
        {
            get { return _bGuildBoss; }
            set { _bGuildBoss = value; }
        }

        public EGuildBossStage GuildBossStage
        {
            get { return _eGuildBossStage; }
            set { _eGuildBossStage = value; }
        }

        public int idHero 
        {
            get { return _idHero; }
            set { _idHero = value; }
        }

        public int TriggerIdx { get; set; }

        /// <summary>
        /// Both arrays are held by reference and read on every battle time update. A second call
        /// replaces the handler rather than adding another; the battle's clear drops it.
        /// </summary>
        public void setWorldBossStage(int[] stageTimes, int[] stageParams)
        {
            _WorldBossStageTimes = stageTimes;
            _WorldBossStageParams = stageParams;
            BattleEventsDefine.onBattleTimeUpdateEvent -= onBattleTimeUpdateEvent;
            BattleEventsDefine.onBattleTimeUpdateEvent += onBattleTimeUpdateEvent;
        }

        /// <summary>
        /// Walks the thresholds in order until one is not passed, bounded by the shorter of the two
        /// arrays. Example: times [0,60,120], params [1,2,3] and time 90 give index 1 and param 2,
        /// so the current ATK value is multiplied by 2 on the first tick in that stage. If the time
        /// passes no threshold, the index stays 0 with param 0. Both arrays must be set before the
        /// first tick, which setWorldBossStage does before subscribing.
        /// </summary>
        void onBattleTimeUpdateEvent(float fBattleTime)
        {
            int iTimeBoundNum = _WorldBossStageTimes.Length;
            int nParamBoundNum = _WorldBossStageParams.Length;
            int nBoundNum = Mathf.Min(iTimeBoundNum, nParamBoundNum);
            int idx = 0;
            int nParam = 0;
            for (int i = 0; i < nBoundNum; i++)
            {
                if (fBattleTime > _WorldBossStageTimes[i])
                {
                    idx = i;
                    nParam = _WorldBossStageParams[i];
                }
                else
                {
                    break;
                }
            }

            if (_eWorldBossStage != (EWorldBossStage)idx)
            {
                _eWorldBossStage = (EWorldBossStage)idx;
                float baseAtk = getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_ATK);
                baseAtk *= nParam;

                // 这里需要重新设置一下世界boss的攻击力
                setAttribute(HeroData.HeroAttrType.HERO_ATTR_ATK, baseAtk);
            }
        }
    }
}
