/*
 * Keeps the battle's runtime data for heroes, summoned units and other players, and applies HP
 * changes, deaths and camp-victory checks to it. Players are stored in a dictionary keyed by
 * player id, with a parallel id list that gives a fixed insertion order for scans; addPlayerData,
 * removePlayerData and clear keep the two in step. Heroes are built from spawn hashtables, and
 * summoned units from config, and both get skill instances from the skill manager before they are
 * registered. initialize must run before battle events arrive: it subscribes the hurt, blood-suck
 * and interrupt handlers, which change current HP and raise PLAYER_HP_UPDATE, PLAYER_DEAD and
 * LAST_HIT in turn. updateData is called repeatedly and, at most every two seconds, expires
 * summoned units whose survival time has run out.
 */
namespace battleServer.player
{
    using battleBaseDefine;
    using battleServer.database;
    using battleServer.skill;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;

    public class PlayerDataManager
    {
        /// <summary>
        /// Time.time of the last summon-expiry pass in updateData; it starts at 0, so the first
        /// pass runs once the game clock reaches the interval.
        /// </summary>
        private float _fPreviousUpdateTime;
        /// <summary>
        /// Seconds between summon-expiry passes in updateData.
        /// </summary>
        private readonly float PLAYER_DATA_UPDATE_INTERVAL = 2f;
        private Dictionary<int, PlayerDataBase> _dictPlayersData = new Dictionary<int, PlayerDataBase>();
        /// <summary>
        /// Holds the same ids as _dictPlayersData, in the order they were added, so scans walk
        /// players in a stable order and look each one up by id.
        /// </summary>
        private List<int> _listQuickTraversalAux = new List<int>();
        /// <summary>
        /// Scratch list of camps that still have a living or reviving player;
        /// isOnlyOneCampAliveLeft and getVictoryCamp clear and refill it on each call. 0x40 is only
        /// the starting capacity.
        /// </summary>
        private List<EUserCamp> _listCamp = new List<EUserCamp>(0x40);
        public PlayerDataManager()
        {
        }

        

        /// <summary>
        /// Builds a new list from the dictionary values on each read, so callers can change the
        /// list without touching the manager. The order follows the dictionary's enumeration order,
        /// not the traversal list.
        /// </summary>
        public List<PlayerDataBase> PlayerDatas
        {
            get
            {
                return new List<PlayerDataBase>(this._dictPlayersData.Values);
            }
        }

        /// <summary>
        /// Subscribes the three handlers below, so damage, lifesteal and cast interrupts reach this
        /// manager only after this call.
        /// </summary>
        public void initialize()
        {
            BattleEventsManager.RegisterEvent(BattleEventID.PLAYER_HURT, new EventManager.DelegateType.BattleEventCallback(this.onPlayerHurtEventHandle));
            BattleEventsManager.RegisterEvent(BattleEventID.PLAYER_BLOOD_SUCK, new EventManager.DelegateType.BattleEventCallback(this.onPlayerBloodSuckEventHandle));
            BattleEventsManager.RegisterEvent(BattleEventID.INTERRUPT_PLAYER_CASTING, new EventManager.DelegateType.BattleEventCallback(this.onInterruptPlayerCastingEventHandle));
        }

        /// <summary>
        /// Casts the raw element number straight to EHeroElementType without a range check, so an
        /// unlisted number is stored as an unnamed enum value.
        /// </summary>
        public void setPlayerDamageType(int nElementsProp, PlayerDataBase objData)
        {
            objData.ElementType = (EHeroElementType) nElementsProp;
        }

        private void setPlayerDataAttribute(BattleHeroData objData, HeroData.DataHero data, HeroData.HeroAttrType eAttribute)
        {
            objData.setAttribute<float>(eAttribute, data.GetAttr(eAttribute));
        }

        public int GenerateHeroID()
        {
            return IDGenerator.idHeroGenerator();
        }
        /// <summary>
        /// Builds a level-1 hero from the spawn info's attribute and skill hashtables, registers
        /// it, and returns it. The caller supplies the id, for example from GenerateHeroID. It
        /// returns null and registers nothing when either hashtable is null.
        /// </summary>
        public PlayerDataBase createHeroDataFromHashAttributes(PlayerSpawnInfo info, int idHero){
            if ((info.hashAttr == null) || (info.hashSkills == null))
            {
                return null;
            }
            BattleHeroData data = new BattleHeroData(idHero);
            data.UserCamp = (EUserCamp) info.camp;
            data.idShape = info.idModel;
             data.heroType = info.heroType;
            data.Level = 1;
            Hashtable hashAttr = info.hashAttr;
            // Each value is read by key, turned to a string and parsed. A Hashtable returns null
            // for a missing key, so a missing key throws NullReferenceException and a non-numeric
            // value throws FormatException.
            data.setAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_HP_MAX, float.Parse(hashAttr["1"].ToString()));
            data.setAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_CURRENT_HP, float.Parse(hashAttr["cur_hp"].ToString()));
            data.setAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_ATK, float.Parse(hashAttr["2"].ToString()));
            data.setAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_DEF, float.Parse(hashAttr["3"].ToString()));
            data.setAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_CRIT, float.Parse(hashAttr["4"].ToString()));
            data.setAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_CRIT_RES, float.Parse(hashAttr["5"].ToString()));
            data.setAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_RATING, float.Parse(hashAttr["6"].ToString()));
            data.setAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_DODGE, float.Parse(hashAttr["7"].ToString()));
            // The addition, penetration and hurt values under keys "8" to "13" and "20" to "24"
            // are divided by 100, so a stored 15 becomes 0.15. The base stats above are stored as
            // given.
            data.setAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_HP_MAX_ADDITION, float.Parse(hashAttr["8"].ToString()) / 100f);
            data.setAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_ATK_ADDITION, float.Parse(hashAttr["9"].ToString()) / 100f);
            data.setAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_DEF_ADDITION, float.Parse(hashAttr["10"].ToString()) / 100f);
            data.setAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_CRIT_ADDITION, float.Parse(hashAttr["11"].ToString()) / 100f);
            data.setAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_CRIT_RES_ADDITION, float.Parse(hashAttr["12"].ToString()) / 100f);
            data.setAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_RATING_ADDITION, float.Parse(hashAttr["13"].ToString()) / 100f);
            data.setAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_DODGE_ADDITION, float.Parse(hashAttr["20"].ToString()) / 100f);
            data.setAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_ARMOR_PENETRATION, float.Parse(hashAttr["21"].ToString()) / 100f);
            data.setAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_CRIT_HURT_ADDITION, float.Parse(hashAttr["22"].ToString()) / 100f);
            data.setAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_HURT_ADDITION, float.Parse(hashAttr["23"].ToString()) / 100f);
            data.setAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_HURT_REDUCTION, float.Parse(hashAttr["24"].ToString()) / 100f);
            // Move and attack speed are not read from the table; each hero starts with 1 for both.
            data.setAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_MOVE_SPEED, 1f);
            data.setAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_ATTACK_SPEED, 1f);
            this.setPlayerDamageType(int.Parse(hashAttr["hero_prop"].ToString()), data);
            Hashtable hashSkills = info.hashSkills;
            // Four skill slots are read as "skillN" and "skillLvN" for N from 0 to 3. A type id of
            // 0 marks an empty slot, and its level key is then not read.
            int skillTid = int.Parse(hashSkills["skill0"].ToString());
            if (skillTid != 0)
            {
                int skillLevel = int.Parse(hashSkills["skillLv0"].ToString());
                data.addSkill(Utils.Singleton<Battle3DManager>.getInstance().SkillDynDataMgr.createSkillDynObject(idHero, skillTid, skillLevel));
            }
            skillTid = int.Parse(hashSkills["skill1"].ToString());
            if (skillTid != 0)
            {
                int skillLevel = int.Parse(hashSkills["skillLv1"].ToString());
                data.addSkill(Utils.Singleton<Battle3DManager>.getInstance().SkillDynDataMgr.createSkillDynObject(idHero, skillTid, skillLevel));
                // Only slots 1 to 3 register magic-effect behaviours for the hero type; slot 0
                // adds its skill only.
                this.RegisterSkillDebuffType(info.heroType, skillTid, true);
            }
            skillTid = int.Parse(hashSkills["skill2"].ToString());
            if (skillTid != 0)
            {
                int skillLevel = int.Parse(hashSkills["skillLv2"].ToString());
                data.addSkill(Utils.Singleton<Battle3DManager>.getInstance().SkillDynDataMgr.createSkillDynObject(idHero, skillTid, skillLevel));
                this.RegisterSkillDebuffType(info.heroType, skillTid, false);
            }
            skillTid = int.Parse(hashSkills["skill3"].ToString());
            if (skillTid != 0)
            {
                int skillLevel = int.Parse(hashSkills["skillLv3"].ToString());
                data.addSkill(Utils.Singleton<Battle3DManager>.getInstance().SkillDynDataMgr.createSkillDynObject(idHero, skillTid, skillLevel));
                this.RegisterSkillDebuffType(info.heroType, skillTid, false);
            }
            // setPseudoRandom runs after all attributes and skills are set. The hero is added to
            // the manager last, so nothing can find it before it is complete.
            data.setPseudoRandom();
            this.addPlayerData(data);
            return data;
        }

        /// <summary>
        /// Looks at every magic effect listed by the skill's config. For each nonzero effect id
        /// whose config has a state type or is a cure, it looks up a template class name for the
        /// hero type and effect id, then registers the matching battleClient.magicEffect type as
        /// that effect's behaviour. It does nothing when the skill type is unknown.
        /// </summary>
        private void RegisterSkillDebuffType(int idHeroType, int skillType, bool skillOrMagic)
        {
            int[] skilMagicList = Utils.Singleton<Battle3DManager>.getInstance().SkillDynDataMgr.GetSkillMagicList(skillType);
            if (skilMagicList != null)
            {
                for (int index = 0; index < skilMagicList.Length; index++)
                {
                    if (skilMagicList[index] != 0)
                    {
                        MagicEffectDataItem magicEffectDataByTypeID = Utils.Singleton<Battle3DManager>.getInstance().MagicEffectDataMgr.getMagicEffectDataByTypeID(skilMagicList[index]);
                        // Effects with no config, or with neither a state type nor the cure type,
                        // get no behaviour registration.
                        if ((magicEffectDataByTypeID != null) && ((magicEffectDataByTypeID.idStateType != 0) || (magicEffectDataByTypeID.eMagicType == EMagicEffectType.eCure)))
                        {
                            string templateClass = Utils.Singleton<Battle3DManager>.getInstance().SkillBehaviourMgr2.GetTemplateClass(idHeroType.ToString(), skilMagicList[index].ToString());
                            if (!string.IsNullOrEmpty(templateClass))
                            {
                                // With throwOnError true, a template name that matches no type
                                // throws, which also stops createHeroDataFromHashAttributes
                                // partway through.
                                Type type = Type.GetType("battleClient.magicEffect." + templateClass, true);
                                Utils.Singleton<Battle3DManager>.getInstance().MagicEffectMgr.registerMagicEffectBehaviourInterface(skilMagicList[index], type);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates a summoned unit for a master with a new summoned id, copies in the level,
        /// ratios, survival time and max count, and registers it. It then fills in the model and at
        /// most one skill from the hero config.
        /// </summary>
        public BattleSummonedUnitData createSummonedUnitData(int idSummonedType, int idMaster, int nLev, int nWeaponLev, int nAttrRatio, float fSurvivalTime, int nDamageRatio, int nMaxCount)
        {
            int uuid = IDGenerator.idSummonedGenerator();
            BattleSummonedUnitData summonedUnitData = new BattleSummonedUnitData(uuid, idMaster);
            summonedUnitData.Level = nLev;
            // The unit copies its master's camp only when the master is registered here; otherwise
            // the camp keeps its default value.
            if (this._dictPlayersData.ContainsKey(idMaster))
            {
                summonedUnitData.UserCamp = this._dictPlayersData[idMaster].UserCamp;
            }
            summonedUnitData.InheritedRatio = nAttrRatio;
            summonedUnitData.SurvivalTime = fSurvivalTime;
            summonedUnitData.DamageRatio = nDamageRatio;
            summonedUnitData.MaxCount = nMaxCount;
            summonedUnitData.setInheritedAttributeValues();
            summonedUnitData.setPseudoRandom();
            // The unit is registered before the config lookup. When the config or the entry is
            // missing, it stays registered with default heroType and idShape and no skill.
            this.addPlayerData(summonedUnitData);
            HeroBaseConfig heroCfg = Utils.Singleton<ConfigDataMgr>.getInstance().HeroCfg;
            if (heroCfg != null)
            {
                // The config key is the summoned type divided by 10 with integer division, so
                // 12345 looks up 1234. That same quotient becomes heroType.
                HeroBaseConfigItem dataByKey = heroCfg.GetDataByKey(idSummonedType / 10);
                if (dataByKey != null)
                {
                    summonedUnitData.heroType = idSummonedType / 10;
                    summonedUnitData.idShape = dataByKey.mode1;
                    // The loop runs for i = 0 only, so only the "skill_0" column is read.
                    for (int i = 0; i < 1; i++)
                    {
                        int tid = (int) dataByKey["skill_" + i];
                        // A level of 0 skips the skill even when the column has a type id. A skill
                        // id of 0 from createSkillDynObject means the skill type was not found, so
                        // it is not added.
                        if ((tid != 0) && (nLev != 0))
                        {
                            int uuidSkill = Utils.Singleton<Battle3DManager>.getInstance().SkillDynDataMgr.createSkillDynObject(uuid, tid, nLev);
                            if (uuidSkill != 0)
                            {
                                summonedUnitData.addSkill(uuidSkill);
                            }
                        }
                    }
                }
            }
            return summonedUnitData;
        }

        /// <summary>
        /// Adds a player only when its id is new. A second entry with the same id is ignored, and
        /// the first entry is kept in both collections.
        /// </summary>
        public void addPlayerData(PlayerDataBase data)
        {
            if (!this._dictPlayersData.ContainsKey(data.idPlayer))
            {
                this._dictPlayersData[data.idPlayer] = data;
                this._listQuickTraversalAux.Add(data.idPlayer);
            }
        }

        /// <summary>
        /// Removes a player from both collections and returns the removed data, or null when the id
        /// is not registered.
        /// </summary>
        public PlayerDataBase removePlayerData(int idPlayer)
        {
            PlayerDataBase playerData = null;
            if (this._dictPlayersData.ContainsKey(idPlayer))
            {
                playerData = this._dictPlayersData[idPlayer];
                this._dictPlayersData.Remove(idPlayer);
                this._listQuickTraversalAux.Remove(idPlayer);
            }
            return playerData;
        }

        /// <summary>
        /// Empties both collections together so the traversal list never names an id missing from
        /// the dictionary.
        /// </summary>
        public void clear()
        {
            this._dictPlayersData.Clear();
            this._listQuickTraversalAux.Clear();
        }

        public PlayerDataBase getPlayerData(int idPlayer)
        {
            PlayerDataBase playerData;
            if (this._dictPlayersData.TryGetValue(idPlayer, out playerData))
            {
                return playerData;
            }
            return null;
        }

        /// <summary>
        /// Appends, in insertion order, up to nMax ids of players in eCamp that can be selected,
        /// match the player type and, by default, are alive. refList is not cleared first, so
        /// earlier contents stay in place. If nMax is 0 or less, nothing is added.
        /// </summary>
        public void getSameCampPlayerSet(EUserCamp eCamp, int nMax, EBattlePlayerType ePlayerType, ref List<int> refList, bool bExcludeDead = true)
        {
            int addCount = 0;
            PlayerDataBase playerBase;
            for (int index = 0; index < this._listQuickTraversalAux.Count; ++index)
            {
                int idPlayer = this._listQuickTraversalAux[index];
                playerBase = this._dictPlayersData[idPlayer];
                if (!playerBase.canBeSelected())
                {
                    continue;
                }
                if (playerBase.UserCamp != eCamp)
                {
                    continue;
                }
                // A player type of 0 means any type passes this filter.
                if ((ePlayerType != 0) && (playerBase.PlayerType != ePlayerType))
                {
                    continue;
                }
                if (bExcludeDead && playerBase.isDead())
                {
                    continue;
                }
                // The count is checked only when another match is found, so the scan stops at the
                // first match beyond nMax. Players after that point are never looked at.
                if (addCount >= nMax)
                {
                    break;
                }
                addCount++;
                refList.Add(idPlayer);
            }
        }

        /// <summary>
        /// Same as getSameCampPlayerSet, but it keeps players whose camp differs from eCamp.
        /// Passing eNone as the player type lets every type through.
        /// </summary>
        public void getDifferentCampPlayerSet(EUserCamp eCamp, int nMax, EBattlePlayerType ePlayerType, ref List<int> refList, bool bExcludeDead = true)
        {
            int addCount = 0;
            PlayerDataBase playerBase;
            for (int index = 0; index < this._listQuickTraversalAux.Count; ++index)
            {
                int idPlayer = this._listQuickTraversalAux[index];
                playerBase = this._dictPlayersData[idPlayer];
                if (!playerBase.canBeSelected())
                {
                    continue;
                }
                if (playerBase.UserCamp == eCamp)
                {
                    continue;
                }
                if ((ePlayerType != EBattlePlayerType.eNone) && (playerBase.PlayerType != ePlayerType))
                {
                    continue;
                }
                if (bExcludeDead && playerBase.isDead())
                {
                    continue;
                }
                if (addCount >= nMax)
                {
                    break;
                }
                addCount++;
                refList.Add(idPlayer);
            }
        }
        /// <summary>
        /// Counts only players that are in eCamp1 and of type eHero, dead or alive.
        /// </summary>
        public int getHeroCount()
        {
            int count = 0;
            PlayerDataBase playerBase;
            for (int index = 0; index < this._listQuickTraversalAux.Count; ++index)
            {
                int idPlayer = this._listQuickTraversalAux[index];
                playerBase = this._dictPlayersData[idPlayer];
                if (playerBase.UserCamp == EUserCamp.eCamp1 && playerBase.PlayerType == EBattlePlayerType.eHero)
                {
                    count++;
                }
            }
            return count;

        }
        /// <summary>
        /// Applies damage from iData3 to the victim in iData2, with iData1 as the attacker. Unknown
        /// or already dead victims are ignored. A negative damage value raises HP but never above
        /// max HP.
        /// </summary>
        public void onPlayerHurtEventHandle(BattleEventArgs args)
        {
            int idAttacker = args.iData1;
            int idVictim = args.iData2;
            int nDamage = args.iData3;
            if (this._dictPlayersData.ContainsKey(idVictim))
            {
                PlayerDataBase victim = this._dictPlayersData[idVictim];
                if (!victim.isDead())
                {
                    // Current HP and max HP, the same pair the HP_UPDATE events carry.
                    float fCurHP = victim.getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_CURRENT_HP);
                    float fMaxHP = victim.getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_HP_MAX);
                    // Example with current 50, max 100 and damage 80: max(0, -30) gives 0. With
                    // damage -70, 120 is capped to 100 on the next line.
                    fCurHP = Mathf.Max(0f, fCurHP - nDamage);
                    fCurHP = Mathf.Min(fCurHP, fMaxHP);
                    // When HP reaches 0 and stateDeadPostProcess returns true, the victim is left
                    // at 1 HP instead of dying.
                    if ((fCurHP <= 0f) && victim.stateDeadPostProcess(idAttacker, idVictim))
                    {
                        fCurHP = 1f;
                    }
                    victim.setAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_CURRENT_HP, fCurHP);
                    BattleEventArgs hpArgs = BattleEventArgs.GetOne();
                    hpArgs.iData1 = idVictim;
                    hpArgs.fData1 = fCurHP;
                    hpArgs.fData2 = fMaxHP;
                    // The HP update is raised before the death steps, so listeners see 0 HP before
                    // PLAYER_DEAD.
                    BattleEventsManager.CallEvent(BattleEventID.PLAYER_HP_UPDATE, hpArgs, false);
                    if (fCurHP <= 0f)
                    {
                        // Death marks the player dead, clears the last cast skill and deletes
                        // every magic effect the player holds before PLAYER_DEAD is raised.
                        victim.setDead(true);
                        victim.idSkillLastCast = 0;
                        SkillMagicEffectDataManager magicEffectDataMgr = Utils.Singleton<Battle3DManager>.getInstance().MagicEffectDataMgr;
                        foreach (int uuidMagicEffect in victim.MagicEffectsArray)
                        {
                            magicEffectDataMgr.delDynMagicEffectObj(uuidMagicEffect);
                        }
                        BattleEventArgs deadArgs = BattleEventArgs.GetOne();
                        deadArgs.iData1 = idVictim;
                        BattleEventsManager.CallEvent(BattleEventID.PLAYER_DEAD, deadArgs, false);
                        // LAST_HIT follows when this death leaves exactly one camp with a living
                        // or reviving hero-type player.
                        if (this.isOnlyOneCampAliveLeft())
                        {
                            BattleEventArgs lastHitArgs = BattleEventArgs.GetOne();
                            lastHitArgs.iData1 = idVictim;
                            BattleEventsManager.CallEvent(BattleEventID.LAST_HIT, lastHitArgs, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns a JSON object that maps each player id in the camp to its current HP, both as
        /// strings. Players are in dictionary enumeration order. An empty object is returned when
        /// no player matches.
        /// </summary>
        public string getPlayersBlood(EUserCamp camp)
        {
            Dictionary<int, PlayerDataBase>.Enumerator enumerator = this._dictPlayersData.GetEnumerator();
            JSONObject json = new JSONObject();
            for (int i = 0; i < this._dictPlayersData.Count; i++)
            {
                if (enumerator.MoveNext())
                {
                    int idPlayer = enumerator.Current.Key;
                    PlayerDataBase playerData = enumerator.Current.Value;
                    if (playerData.UserCamp == camp)
                    {
                        float fCurHP = playerData.getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_CURRENT_HP);
                        json.AddField(idPlayer.ToString(), fCurHP.ToString());
                    }
                }
            }
            return json.ToString();
        }

        /// <summary>
        /// Kills a living player directly. It sets HP to 0 and runs the same update and death steps
        /// as the hurt handler, but never calls stateDeadPostProcess and never raises LAST_HIT.
        /// Unknown or dead ids are ignored.
        /// </summary>
        public void manualKillPlayer(int idPlayer)
        {
            if (this._dictPlayersData.ContainsKey(idPlayer))
            {
                PlayerDataBase playerData = this._dictPlayersData[idPlayer];
                if (!playerData.isDead())
                {
                    float fMaxHP = playerData.getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_HP_MAX);
                    playerData.setAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_CURRENT_HP, 0f);
                    BattleEventArgs args = BattleEventArgs.GetOne();
                    args.iData1 = idPlayer;
                    args.fData1 = 0f;
                    args.fData2 = fMaxHP;
                    BattleEventsManager.CallEvent(BattleEventID.PLAYER_HP_UPDATE, args, false);
                    playerData.setDead(true);
                    playerData.idSkillLastCast = 0;
                    SkillMagicEffectDataManager magicEffectDataMgr = Utils.Singleton<Battle3DManager>.getInstance().MagicEffectDataMgr;
                    foreach (int uuidMagicEffect in playerData.MagicEffectsArray)
                    {
                        magicEffectDataMgr.delDynMagicEffectObj(uuidMagicEffect);
                    }
                    BattleEventArgs deadArgs = BattleEventArgs.GetOne();
                    deadArgs.iData1 = idPlayer;
                    BattleEventsManager.CallEvent(BattleEventID.PLAYER_DEAD, deadArgs, false);
                }
            }
        }

        /// <summary>
        /// Adds iData2 HP to the living player in iData1, capped at max HP, then raises
        /// PLAYER_HP_UPDATE. Dead or unknown players are ignored.
        /// </summary>
        private void onPlayerBloodSuckEventHandle(BattleEventArgs args)
        {
            int idPlayer = args.iData1;
            int nAmount = args.iData2;
            if (this._dictPlayersData.ContainsKey(idPlayer))
            {
                PlayerDataBase playerData = this._dictPlayersData[idPlayer];
                if (!playerData.isDead())
                {
                    float fCurHP = playerData.getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_CURRENT_HP);
                    float fMaxHP = playerData.getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_HP_MAX);
                    // Example with current 90, max 100 and amount 25: min(115, 100) gives 100.
                    fCurHP = Mathf.Min(fCurHP + nAmount, fMaxHP);
                    playerData.setAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_CURRENT_HP, fCurHP);
                    BattleEventArgs hpArgs = BattleEventArgs.GetOne();
                    hpArgs.iData1 = idPlayer;
                    hpArgs.fData1 = fCurHP;
                    hpArgs.fData2 = fMaxHP;
                    BattleEventsManager.CallEvent(BattleEventID.PLAYER_HP_UPDATE, hpArgs, false);
                }
            }
        }

        /// <summary>
        /// Cancels the interrupted player's last cast skill by deleting the magic effects created
        /// under that skill id. A last cast id of 0 means there is nothing to cancel.
        /// </summary>
        private void onInterruptPlayerCastingEventHandle(BattleEventArgs args)
        {
            int idPlayer = args.iData1;
            PlayerDataBase playerData = this.getPlayerData(idPlayer);
            if (playerData != null)
            {
                int idSkillLastCast = playerData.idSkillLastCast;
                if (idSkillLastCast != 0)
                {
                    SkillDynamicObject skillDyn = Utils.Singleton<Battle3DManager>.getInstance().SkillDynDataMgr.getSkillDynObj(idSkillLastCast);
                    // Only skills with a configured cast time above 0 are cancelled; instant
                    // skills are left alone.
                    if ((skillDyn != null) && (skillDyn.CfgData.fCastTime > 0f))
                    {
                        Utils.Singleton<Battle3DManager>.getInstance().MagicEffectDataMgr.delDynMagicEffectObjBySkillID(idSkillLastCast);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when exactly one camp still has a player that is not summoned or
        /// destructable and is alive or waiting to revive. If no camp qualifies, or several do, it
        /// returns false.
        /// </summary>
        public bool isOnlyOneCampAliveLeft()
        {
            this._listCamp.Clear();
            PlayerDataBase playerData = null;
            for (int i = 0; i < this._listQuickTraversalAux.Count; i++)
            {
                int idPlayer = this._listQuickTraversalAux[i];
                playerData = this._dictPlayersData[idPlayer];
                // Summoned and destructable units never keep a camp in the fight.
                if ((playerData.PlayerType != EBattlePlayerType.eSummoned) && (playerData.PlayerType != EBattlePlayerType.eDestructable))
                {
                    EUserCamp userCamp = playerData.UserCamp;
                    // A dead player waiting to revive still counts as present for its camp.
                    if (playerData.isWaitingResurgence() || !playerData.isDead())
                    {
                        if (!this._listCamp.Contains(userCamp))
                        {
                            this._listCamp.Add(userCamp);
                        }
                        continue;
                    }
                }
            }
            if (this._listCamp.Count == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs the same camp scan as isOnlyOneCampAliveLeft and returns the only remaining camp.
        /// It returns eNone when no camp or more than one camp is left.
        /// </summary>
        public EUserCamp getVictoryCamp()
        {
            this._listCamp.Clear();
            PlayerDataBase playerData = null;
            for (int i = 0; i < this._listQuickTraversalAux.Count; i++)
            {
                int idPlayer = this._listQuickTraversalAux[i];
                playerData = this._dictPlayersData[idPlayer];
                if ((playerData.PlayerType != EBattlePlayerType.eSummoned) && (playerData.PlayerType != EBattlePlayerType.eDestructable))
                {
                    EUserCamp userCamp = playerData.UserCamp;
                    if (playerData.isWaitingResurgence() || !playerData.isDead())
                    {
                        if (!this._listCamp.Contains(userCamp))
                        {
                            this._listCamp.Add(userCamp);
                        }
                        continue;
                    }
                }
            }
            if (this._listCamp.Count == 1)
            {
                return this._listCamp[0];
            }
            return EUserCamp.eNone;
        }
        /// <summary>
        /// Puts the skill returned by getPlayerSkillUUID for each hero into cooldown. Heroes whose
        /// skill id has no runtime object are skipped.
        /// </summary>
        public void StartAllSkillCD()
        {

            PlayerDataBase playerData = null;
            for (int i = 0; i < this._listQuickTraversalAux.Count; i++)
            {
                int idPlayer = this._listQuickTraversalAux[i];
                playerData = this._dictPlayersData[idPlayer];
                if (playerData.PlayerType == EBattlePlayerType.eHero)
                {
                    int uuidSkill = Utils.Singleton<Battle3DManager>.getInstance().getPlayerSkillUUID(idPlayer);
                    SkillDynamicObject skillDyn = Utils.Singleton<Battle3DManager>.getInstance().SkillDynDataMgr.getSkillDynObj(uuidSkill);
                    if (skillDyn != null)
                    {
                        float fCDTime = skillDyn.enterCoolingDown();
                        // Only eCamp1 heroes raise SKILL_ENTER_CD and pass the cooldown time, as a
                        // string, with the skill id to the Lua function Battle3DWin:SkillEnterCD.
                        if (playerData.UserCamp == EUserCamp.eCamp1)
                        {
                            BattleEventArgs args = BattleEventArgs.GetOne();
                            args.skillDyn = skillDyn;
                            BattleEventsManager.CallEvent(BattleEventID.SKILL_ENTER_CD, args, false);
                            UI.Controller.UIManager.CallLuaFuncParam("Battle3DWin:SkillEnterCD", ((fCDTime).ToString()), uuidSkill);

                        }
                    }
                }
            }

        }

        /// <summary>
        /// Expires summoned units whose survival time has run out, checking at most once per
        /// PLAYER_DATA_UPDATE_INTERVAL.
        /// </summary>
        public void updateData()
        {
            PlayerDataBase playerData;
            // Example: with the last pass at 10.0, a call at 11.5 does nothing and a call at 12.0
            // runs a pass and stores 12.0.
            if (UnityEngine.Time.time - this._fPreviousUpdateTime >= this.PLAYER_DATA_UPDATE_INTERVAL)
            {
                this._fPreviousUpdateTime = UnityEngine.Time.time;
                playerData = null;
                for (int i = 0; i < this._listQuickTraversalAux.Count; i++)
                {
                    int idPlayer = this._listQuickTraversalAux[i];
                    playerData = this._dictPlayersData[idPlayer];
                    if (!playerData.isDead() && (playerData.PlayerType == EBattlePlayerType.eSummoned))
                    {
                        BattleSummonedUnitData data = playerData as BattleSummonedUnitData;
                        if (((data != null) && !data.isDead()) && data.isSurvivalTimeRunOut())
                        {
                            // An expired summon is marked dead, its HP is set to 0 and its magic
                            // effects are deleted. Only PLAYER_DEAD is raised here, with no
                            // PLAYER_HP_UPDATE or LAST_HIT.
                            data.setDead(true);
                            data.setAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_CURRENT_HP, 0f);
                            foreach (int uuidMagicEffect in data.MagicEffectsArray)
                            {
                                Utils.Singleton<Battle3DManager>.getInstance().MagicEffectDataMgr.delDynMagicEffectObj(uuidMagicEffect);
                            }
                            BattleEventArgs args = BattleEventArgs.GetOne();
                            args.iData1 = data.idPlayer;
                            BattleEventsManager.CallEvent(BattleEventID.PLAYER_DEAD, args, false);
                        }
                    }
                }
            }
        }
    }
}
