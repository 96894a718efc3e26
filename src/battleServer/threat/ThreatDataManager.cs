/*
 * Owns one PlayerThreatData per unit id and fans battle events out to all of them. initialize must
 * run to register the PLAYER_DEAD, PLAYER_HURT and THREAT_LINK handlers; each handler unpacks
 * BattleEventArgs and calls the matching method on every registered table in the order the units
 * were added. Units enter through addThreatData, and queries for an unknown id do nothing or
 * return 0.
 */
using System.Collections.Generic;
using battleBaseDefine;

namespace battleServer.threat
{
    public class ThreatDataManager
    {
        //PlayerModel Id对应PlayerThreatData 索引
        private Dictionary<int, PlayerThreatData> _dictThreatData = new Dictionary<int, PlayerThreatData>();
        //用于遍历所有PlayerThreatData 所对应游戏对象
        private List<int> _listAuxiliaryTraversal = new List<int>();


		public ThreatDataManager()
		{
			
		}

		/// <summary>
		/// iData1 is the dead unit; every table drops its entry for it.
		/// </summary>
		private void onPlayerDeadEventHandle(BattleEventArgs args)
	    {
	        int pid = args.iData1;
	        for (int i = 0; i < this._listAuxiliaryTraversal.Count; i++)
	        {
	            this._dictThreatData[this._listAuxiliaryTraversal[i]].onPlayerDeadEventHandle(pid);
	        }
	    }

	    /// <summary>
	    /// Maps iData1 to the source, iData2 to the unit hit, iData3 to the signed amount (negative
	    /// for healing) and iData4 to the skill id before passing them on.
	    /// </summary>
	    private void onPlayerHurtEventHandle(BattleEventArgs args)
	    {
	        int pid = args.iData1;
	        int targetID = args.iData2;
	        int hurt = args.iData3;
	        int idskill = args.iData4;

	        bool isCrit = args.bData1;
            bool isDot = args.bData2;

	        for (int i = 0; i < this._listAuxiliaryTraversal.Count; i++)
	        {
	            this._dictThreatData[this._listAuxiliaryTraversal[i]].onPlayerHurtEventHandle(pid, targetID, hurt, isCrit, idskill, isDot );
	        }
	    }

	    /// <summary>
	    /// iData1 is the unit first pulled and iData2 its attacker, in the order PlayerThreatData
	    /// raises them.
	    /// </summary>
	    private void onThreatLinkEventHandle(BattleEventArgs args)
	    {
	        int pid = args.iData1;
	        int targetid = args.iData2;
	        for (int i = 0; i < this._listAuxiliaryTraversal.Count; i++)
	        {
	            this._dictThreatData[this._listAuxiliaryTraversal[i]]. onThreatLinkEventHandle(pid, targetid);
	        }
	    }

        /// <summary>
        /// Without this call no event reaches the tables.
        /// </summary>
        public void initialize()
        {
            this.registerbattleEvents();
        }

		/// <summary>
		/// Clears each table before dropping it; the registered event handlers are left in place.
		/// </summary>
		public void clear()
		{
            for (int i = 0; i < this._listAuxiliaryTraversal.Count; i++)
            {
                this._dictThreatData[this._listAuxiliaryTraversal[i]].clear();
            }
			this._listAuxiliaryTraversal.Clear();
			this._dictThreatData.Clear();
		}

		private void registerbattleEvents()
		{
            BattleEventsManager.RegisterEvent(BattleEventID.PLAYER_DEAD, this.onPlayerDeadEventHandle);
            BattleEventsManager.RegisterEvent(BattleEventID.PLAYER_HURT, this.onPlayerHurtEventHandle);
            BattleEventsManager.RegisterEvent(BattleEventID.THREAT_LINK, this.onThreatLinkEventHandle);
		}
        #region 数据管理
        /// <summary>
        /// A second call for the same id is ignored and keeps the first table and its links; the id
        /// is appended to the traversal list only on the first add.
        /// </summary>
        public void addThreatData(int idPlayer, int[] idLinkPlayers)
        {
            if (this._dictThreatData.ContainsKey(idPlayer))
            {
                return;
            }
            PlayerThreatData playerThreatData = new PlayerThreatData(idPlayer);
            if (idLinkPlayers != null)
            {
                playerThreatData.addLinkPlayers(idLinkPlayers);
            }
            this._dictThreatData[idPlayer] = playerThreatData;

            this._listAuxiliaryTraversal.Add(idPlayer);
        }

        /// <summary>
        /// Registers every member with the whole group as its link list, e.g. {3, 5, 7} links 3 to
        /// 5 and 7; each member's own id is filtered out by addLinkPlayers. A null array throws.
        /// </summary>
        public void addThreatData(int[] PlayerGroup)
        {
            for (int i = 0; i < PlayerGroup.Length; i++)
            {
                this.addThreatData(PlayerGroup[i], PlayerGroup);
            }
        }

        public void addThreatData(int idPlayer)
        {
            this.addThreatData(idPlayer, null);
        }

        public PlayerThreatData getThreatData(int idPlayer)
        {

            PlayerThreatData threatData = null;
            if (this._dictThreatData.TryGetValue(idPlayer, out threatData))
            {
                return threatData;
            }
            return null;


        }

        /// <summary>
        /// Keeps the table registered but empties it, links included.
        /// </summary>
        public void resetThreatData(int idPlayer)
        {
            PlayerThreatData threatData = null;
            if (this._dictThreatData.TryGetValue(idPlayer, out threatData))
            {
                threatData.clear();
            }
        }
        #endregion

        /// <summary>
        /// Returns 0 for an unknown or taunted unit, so a taunted unit gets no target here even
        /// when a force target is set.
        /// </summary>
        public int getFirstTarget(int idPlayer)
        {
           
            PlayerThreatData  threatData = null;
            if (this._dictThreatData.TryGetValue(idPlayer, out threatData))
            {
                if (!threatData.TauntStatus)
                {
                    return threatData.firstTarget();
                }
            }
            return 0;
        }

        /// <summary>
        /// Unknown ids are ignored; firstTarget honours the force target only while it is in
        /// another camp.
        /// </summary>
        public void setForceTarget(int idPlayer, int idTarget)
        {
            PlayerThreatData threatData = null;
            if (this._dictThreatData.TryGetValue(idPlayer, out threatData))
            {
                threatData.setForceTarget(idTarget);
            }
        }
        
    }
}
