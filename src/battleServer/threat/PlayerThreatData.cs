/*
 * Keeps one unit's threat table: damage and healing done by other units become threat entries,
 * sorted highest first, and firstTarget picks the unit to attack. A force target set from outside
 * takes precedence over the table, but only while it is in a different camp. The first time the
 * unit gains positive threat it raises THREAT_LINK, and every other unit whose link list contains
 * it then seeds the same attacker with default threat, so linked groups are pulled together.
 * _listThreatDatas and _dictQuick hold the same ids and are changed together by addTarget,
 * removeTarget and clear.
 */
using System;
using System.Collections.Generic;
using battleBaseDefine;
using battleServer.player;
using battleServer.skill;

namespace battleServer.threat
{
    public class PlayerThreatData
    {
        /// <summary>
        /// Id of the unit that owns this table; addTarget and addLinkPlayers refuse it, so a unit
        /// never threatens itself or links to itself.
        /// </summary>
        private int _idPlayer;

        /// <summary>
        /// 强制怪物攻击目标，临时
        /// </summary>
        private int _idForceTarget;
        /// <summary>
        /// 嘲讽状态
        /// </summary>
        private bool _bTaunt;

        /// <summary>
        /// Set on the first positive threat gain so THREAT_LINK is raised once per pull; only clear
        /// resets it.
        /// </summary>
        private bool _bPulled;

        /// <summary>
        /// 威胁列表
        /// </summary>
        private List<ThreatData> _listThreatDatas = new List<ThreatData>();

        /// <summary>
        /// 快速索引威胁目标
        /// </summary>
        private Dictionary<int, bool> _dictQuick = new Dictionary<int, bool>();
        /// <summary>
        /// 威胁关联目标
        /// </summary>
        private List<int> _listThreatLink = new List<int>();

        public PlayerThreatData(int idPlayer)
        {
            _idPlayer = idPlayer;
        }

        /// <summary>
        /// Read by the manager and by other units' hurt handlers: while true, this unit gains no
        /// threat, generates none for others, and getFirstTarget returns 0 for it.
        /// </summary>
        public bool TauntStatus
        {
            get { return this._bTaunt; }
            set { _bTaunt = value; }
        }

        /// <summary>
        /// 添加威胁目标
        /// </summary>
        /// <param name="idPlayer"></param>
        /// <param name="fValue"></param>
        public bool addTarget(int idPlayer, float fValue)
        {
            // Returns false without change for the owner, a full list or an id already present;
            // true only when an entry was appended.
            if (idPlayer == _idPlayer)
            {
                return false;
            }

           
            // The check is strictly greater, so with a limit of 6 an entry is still accepted when
            // the count is 6, giving seven, and the next one is refused.
            if (this._listThreatDatas.Count > ThreatDefine.THREAT_LIST_MAX_COUNT)
            {
                return false;
            }
                // _dictQuick mirrors the ids in the list for constant-time duplicate checks; both
                // must always be updated together.
                if (this._dictQuick.ContainsKey(idPlayer))
                {
                    return false;

                }
                ThreatData tData = new ThreatData();
                tData.idPlayer = idPlayer;
                tData.ThreatValue = fValue;

                this._listThreatDatas.Add(tData);
                this._dictQuick.Add(idPlayer, true);
                return true;
           
        }

        /// <summary>
        /// Adds fValue to an existing entry by linear search; ids not in _dictQuick are ignored
        /// rather than added, so new attackers must go through addTarget.
        /// </summary>
        public void updateThreatValue(int idPlayer, float fValue)
        {
            if (!this._dictQuick.ContainsKey(idPlayer))
            {
                return;
            }
            for (int i = 0; i < this._listThreatDatas.Count; i++)
            {
                ThreatData tData = this._listThreatDatas[i];
                if (tData.idPlayer == idPlayer)
                {
                    tData.ThreatValue += fValue;
                    break;
                }
            }
        }

        /// <summary>
        /// 根据威胁值排序威胁列表
        /// </summary>
        public void quickSort()
        {
            // Orders highest threat first by negating the comparison, so firstTarget can scan from
            // index 0; List.Sort is unstable, so entries with equal values may swap places.
            _listThreatDatas.Sort((ThreatData lhs, ThreatData rhs) =>
                                      {
                                          return -(lhs.ThreatValue.CompareTo(rhs.ThreatValue));
                                      }
                );

        }
        /// <summary>
        /// 增加关联玩家组
        /// </summary>
        /// <param name="idLinkPlayers"></param>
        public void addLinkPlayers(int[] idLinkPlayers)
        {
            // An empty array returns at once; a null array would throw on Length, which the
            // manager's null check prevents.
            if (idLinkPlayers.Length <= 0)
            {
                return;
            }
            for (int i = 0; i < idLinkPlayers.Length; i++)
            {
                int id = idLinkPlayers[i];
                // Skips duplicates and the owner, so a group array that contains the owner can be
                // passed in unchanged.
                if (!_listThreatLink.Contains(id) && id != _idPlayer)
                {
                    _listThreatLink.Add(idLinkPlayers[i]);
                }
            }
             
        }
        /// <summary>
        /// 威胁值根据威胁值排序，只支持对敌方目标仇恨
        /// </summary>
        /// <returns></returns>
        public int firstTarget()
        {
            // Returns 0 when the owner has no player data, the force target if it is in another
            // camp, otherwise the first other-camp unit in table order, else 0; same-camp entries
            // are passed over, not removed.
            PlayerDataManager pdataMgr = Battle3DManager.getInstance().PlayerDataMgr;
            PlayerDataBase playerData = pdataMgr.getPlayerData(this._idPlayer);
            if (playerData == null)
            {
                return 0;
            }
            EUserCamp userCamp = playerData.UserCamp;
            PlayerDataBase target = pdataMgr.getPlayerData(this._idForceTarget);
            if (target != null && target.UserCamp != userCamp)
            {
                return this._idForceTarget;
            }
            int idTarget = 0;
            for (int i = 0; i < this._listThreatDatas.Count; i++)
            {
                idTarget = _listThreatDatas[i].idPlayer;
                PlayerDataBase tar = pdataMgr.getPlayerData(idTarget);
                if (tar != null && tar.UserCamp != userCamp)
                {
                    return idTarget;
                }
            }
            return 0;
        }

        public void setForceTarget(int idPlayer)
        {
            this._idForceTarget = idPlayer;
        }

        /// <summary>
        /// Drops the id from both the lookup and the list, and resets the force target to 0 if it
        /// points at the same unit, so that unit stops being chosen.
        /// </summary>
        public void removeTarget(int idPlayer)
        {
            if (_dictQuick.ContainsKey(idPlayer))
            {
                _dictQuick.Remove(idPlayer);
                for (int i = this._listThreatDatas.Count - 1; i >= 0; i--)
                {
                    if (this._listThreatDatas[i].idPlayer == idPlayer)
                    {
                        this._listThreatDatas.RemoveAt(i);
                        break;
                    }

                }
            }



            if (_idForceTarget == idPlayer)
            {
                _idForceTarget = 0;
            }
        }

        /// <summary>
        /// Resets all state including links and _bPulled, so afterwards the unit has no links and
        /// will raise THREAT_LINK again on its next pull.
        /// </summary>
        public void clear()
        {
            this._idForceTarget = 0;
            this._bTaunt = false;
            this._bPulled = false;
            this._listThreatDatas.Clear();
            this._dictQuick.Clear();
            this._listThreatLink.Clear();
        }

        /// <summary>
        /// Removes only the dead unit's entry from this table; the other entries keep their values.
        /// </summary>
        public void onPlayerDeadEventHandle(int idPlayer)
        {
            // 能力设定，目标死亡后清空当前目标威胁表
            this.removeTarget(idPlayer);
        }

        /// <summary>
        /// idPlayer is the unit that dealt the damage or healing and idTarget the unit that
        /// received it; the crit and dot flags take no part in the threat formula.
        /// </summary>
        public void onPlayerHurtEventHandle(int idPlayer, int idTarget, int nHurtValue, bool bCrit, int idSkill, bool bDot)
        {
            // A taunted owner gains no threat, and a taunted source generates none for anyone.
            if (this._bTaunt)
            {
                return;
            }
            PlayerThreatData pThreatData = Battle3DManager.getInstance().ThreatDataMgr.getThreatData(idPlayer);
            if (pThreatData != null && pThreatData.TauntStatus)
            {
                return;
            }
            PlayerDataBase playerData = Battle3DManager.getInstance().PlayerDataMgr.getPlayerData(idPlayer);
            SkillDynamicObject dynSkill = Battle3DManager.getInstance().SkillDynDataMgr.getSkillDynObj(idSkill);
            // An unknown source or skill produces no threat and no re-sort.
            if (playerData == null || dynSkill == null)
            {
                return;
            }
            float fThreatValue = 0;
            // Damage counts only when this owner was the one hit: with the current coefficients,
            // 100 damage from a normal attack gives 100 threat and from any other skill 120.
            if (nHurtValue > 0)
            {
                if (this._idPlayer == idTarget)
                {
                    if (dynSkill.isNormalAtkSkill())
                    {
                        fThreatValue = nHurtValue * ThreatDefine.THREAT_VALUE_OF_HURT;
                    }
                    else
                    {
                        fThreatValue = nHurtValue * ThreatDefine.THREAT_VALUE_OF_SKILL;
                    }
                }
            }
            else if (nHurtValue < 0)
            {

                // Healing arrives as a negative amount and counts for every owner in a different
                // camp from the healer, whoever was healed: 50 healing gives 50 × 0.5 = 25 threat.
                PlayerDataBase owner = Battle3DManager.getInstance().PlayerDataMgr.getPlayerData(_idPlayer);
                if (owner != null && owner.UserCamp != playerData.UserCamp)
                {

                    fThreatValue = -nHurtValue * ThreatDefine.THREAT_VALUE_OF_HEAL;
                }

            }
            else
            {
                // Zero damage neither adds threat nor re-sorts the list.
                return;
            }
         

            // Global attack multiplier, currently 1; a result that is not positive is not recorded
            // below.
            fThreatValue *= ThreatDefine.THREAT_VALUE_HERO_ATTCK;
            if (fThreatValue > 0)
            {
                if (_dictQuick.ContainsKey(idPlayer))
                {
                    this.updateThreatValue(idPlayer, fThreatValue);
                }
                else
                {
                    this.addTarget(idPlayer, fThreatValue);
                }

                // Only the first positive gain raises THREAT_LINK, carrying this owner as iData1
                // and the source as iData2; the manager passes it to every unit's
                // onThreatLinkEventHandle.
                if (!this._bPulled)
                {
                    this._bPulled = true;
                    BattleEventArgs battleThreatFiristPulled = BattleEventArgs.GetOne();
                    battleThreatFiristPulled.iData1 = this._idPlayer;
                    battleThreatFiristPulled.iData2 = idPlayer;
                    BattleEventsManager.CallEvent(BattleEventID.THREAT_LINK, battleThreatFiristPulled);
                }

            }

            // Re-sorts after every non-zero event, even when no value was recorded.
            this.quickSort();
        }

        /// <summary>
        /// Reacts to another unit's first pull: if that unit is in this owner's link list, the same
        /// source is added with THREAT_DEFAULT_VALUE; an existing entry keeps its value, and a full
        /// list refuses the add.
        /// </summary>
        public void onThreatLinkEventHandle(int idPlayerFirstPulled, int idTarget)
        {
            // 未感知到过目标的怪物LinkPlayer
            if (idPlayerFirstPulled != this._idPlayer)
            {
                if (this._listThreatLink.Contains(idPlayerFirstPulled))
                {
                    if (!this._dictQuick.ContainsKey(idTarget))
                    {
                        this.addTarget(idTarget, ThreatDefine.THREAT_DEFAULT_VALUE);
                    }

                }
            }

        }


    }
}
