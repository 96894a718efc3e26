/*
 * Queues and resolves skill damage and healing. Callers add HurtData entries; updateData fires
 * each entry once per fHurtInterval until its nHurtCount runs out, and calculate hands the entry
 * to the selected formula, calculateImplLua after initialize or calculateImplNative after
 * switchFormula(0). Both formulas walk the targets, compute heal or damage values from caster and
 * target, and report each result through battle events: PLAYER_HURT, PLAYER_DODGE_ATTACK,
 * SKILL_HIT_TARGET and PLAYER_SLASH_KILL. A SKILL_REMOVE_HIT_TARGET_REQUEST event stops queued
 * hurts of a skill on one target and deletes that skill's magic effects there.
 */
using battleServer.database;
using Utils;
using System;
using battleBaseDefine;
using battleServer.player;
using battleServer.skill;
using battleServer.dataCalculate;
using System.Collections.Generic;
using UnityEngine;

namespace battleServer.skill {
/// <summary>
/// One queued hit or heal series. nCalculateType picks the calculation: 0 damage, 1 heal with crit,
/// 2 heal without crit. nHurtCount is the ticks still to fire, nTotalHurtCount the divisor applied
/// to each damage tick, and fTimeStamp the time of the last tick, compared with fHurtInterval in
/// updateData.
/// </summary>
public class HurtData
{
	public int idPlayer;
    public int[] arrTargets;
    public int uuidSkill;
    public ESkillDamageType eHurtType;
    public int nCalculateType = 0;
    public float fHurtInterval;
    public float fHurtBase;
    public float fLevGrowupValue;
    public float fCoefficient = 1.0f;
    public int nHurtCount = 1;
    public int nTotalHurtCount = 1;
    public int nLev = 1;
    public bool bValid;

    public float fTimeStamp;
}

public  class SkillHurtManager
{
	/// <summary>
	/// All three calculator keys share one DataCalculateBase instance, so setParams on it replaces
	/// the parameters for every type. Must run before calculate, which calls _formula as it stands.
	/// </summary>
	public void initialize()
	{
		_dictCalculator[LUA_CALCULATOR_HURT] = _dictCalculator[LUA_CALCULATOR_HEAL] = _dictCalculator[LUA_CALCULATOR_HEAL_NONCRIT]   = new DataCalculateBase();
        _formula = calculateImplLua;

        BattleEventsManager.RegisterEvent( BattleEventID.SKILL_REMOVE_HIT_TARGET_REQUEST, onSkillRemoveHitTargetRequestEventHandle);
	}

    public void addHurtData( HurtData data)
    {
        _listHurts.Add(data);
    }

    /// <summary>
    /// Any positive type rewrites the entry's own eHurtType to eHeal, and later ticks of the same
    /// entry keep that value. Types with no calculator, that is anything but 0, 1 or 2, are logged
    /// and skipped.
    /// </summary>
    private void calculateImplNative( HurtData hurt) {

		int type = hurt.nCalculateType;
        if( type > 0)
        {
            hurt.eHurtType = ESkillDamageType.eHeal; 
        }

		Battle3DManager battle3DMgr = Battle3DManager.getInstance();
        SkillDynamicObject skillObj = battle3DMgr.SkillDynDataMgr.getSkillDynObj( hurt.uuidSkill);
        if( skillObj == null)
        {
            LogSys.LogError( " 技能对象对空!!");
            return;
        }

		if( _dictCalculator.ContainsKey(type) == false)
		{
			LogSys.LogError( skillObj.idSkillType +", 伤害类型: [" +type + "]不存在");
			return;
		}

		PlayerDataBase castPlayer = battle3DMgr.PlayerDataMgr.getPlayerData(hurt.idPlayer);
		if( castPlayer == null || castPlayer.isDead() == true)
			return;	

		DataCalculateBase dataCalculateBase = _dictCalculator[type];
		// Missing or dead targets are skipped; each remaining target is handled in turn after
		// setParams points the calculator at it.
		for( int i = 0; i < hurt.arrTargets.Length; i ++)
		{
			int idTarget = hurt.arrTargets[i];
			PlayerDataBase targetPlayer = battle3DMgr.PlayerDataMgr.getPlayerData( idTarget);
			if( targetPlayer == null || targetPlayer.isDead() == true)
                continue;

            dataCalculateBase.setParams( hurt.idPlayer,idTarget, hurt);

            // Heals bypass the hit check, the tick split and every reduction step; the value goes
            // out as a PLAYER_HURT event with bData1 marking a critical heal.
            if( type == LUA_CALCULATOR_HEAL)
            {
                float fCritFactor = dataCalculateBase.critFactor();
                bool bCritical = fCritFactor > 1.0f;

                int nVal = dataCalculateBase.heal1(fCritFactor);

                BattleEventArgs args = BattleEventArgs.GetOne();
                args.iData1 = hurt.idPlayer;
                args.iData2 = idTarget;
                args.iData3 = nVal;
                args.iData4 = hurt.uuidSkill;
                args.bData1 = bCritical;
                args.bData2 = false;

                BattleEventsManager.CallEvent( BattleEventID.PLAYER_HURT, args,true);
            }
            else if( type == LUA_CALCULATOR_HEAL_NONCRIT)
            {
                int nVal =dataCalculateBase.heal2();
                BattleEventArgs args = BattleEventArgs.GetOne();
                args.iData1 = hurt.idPlayer;
                args.iData2 = idTarget;
                args.iData3 = nVal;
                args.iData4 = hurt.uuidSkill;
                args.bData1 = false;
                args.bData2 = false;

                BattleEventsManager.CallEvent( BattleEventID.PLAYER_HURT, args,true);
            }
            else
            {
                // 命中率
                float fHitChance = dataCalculateBase.hitChanceFactor();
                // A hit factor below 1 is a dodge: only PLAYER_DODGE_ATTACK is raised, with no hit
                // or hurt event for this target.
                if( fHitChance < 1.0f)
                {
                    BattleEventArgs args = BattleEventArgs.GetOne();
                    args.iData1 = idTarget;  

                   BattleEventsManager.CallEvent( BattleEventID.PLAYER_DODGE_ATTACK,args,false);                              
                }                 
                else
                {

                    float fDefFator = dataCalculateBase.defFactor();

				    // 暴击系数
				    float fCritFactor = dataCalculateBase.critFactor();
				    bool bCritical = fCritFactor > 1.0f;

                    // 额外影响系数
				    float fImpactFactor = dataCalculateBase.finalTouch();

				    // Example: defence 0.8, crit 1.5 and impact 1.0 give 1.2, which result turns
				    // into the raw damage; the hit counts as critical whenever the crit factor
				    // exceeds 1.
				    float fCoefficient = fDefFator * fCritFactor * fImpactFactor;

				    int nHurtVal = (int)dataCalculateBase.result( fCoefficient);

                    BattleEventArgs hitTargetArg = BattleEventArgs.GetOne();
                    hitTargetArg.iData1 = hurt.uuidSkill;
                    hitTargetArg.iData2 = idTarget;
                    // Raised before any split or reduction, so it fires even when the final damage
                    // ends up 0.
                    BattleEventsManager.CallEvent( BattleEventID.SKILL_HIT_TARGET,hitTargetArg,false);

                    // Spreads damage over the ticks of a series with integer division: 300 over 3
                    // ticks is 100 each, 100 over 3 is 33.
                    if( hurt.nTotalHurtCount > 1)
				        nHurtVal /= hurt.nTotalHurtCount;

				    // State damage skips the target's suck and immunity steps; other damage passes
				    // through suck, then immunity.
				    if( hurt.eHurtType != ESkillDamageType.eState)
				    {
					    if( targetPlayer != null)
					    {
						    nHurtVal = (int)targetPlayer.hurtSuck( hurt.eHurtType,nHurtVal);
						    nHurtVal = (int)targetPlayer.hurtImmunity( hurt.eHurtType, nHurtVal);
					    }
				    }

                    // magicItem is only effective on target player,but this hurt post state things effect source player sometime, like DOT
                    // 伤害，暴击，受伤都算附加效果
                    nHurtVal = castPlayer.stateHurtPostProcess( hurt.idPlayer, idTarget,nHurtVal);
                    // 伤害，暴击，受伤都算附加效果
                    nHurtVal = targetPlayer.stateHurtPostProcess( hurt.idPlayer, idTarget,nHurtVal);

                    // A slash kill replaces all earlier results with the target's max HP rounded
                    // up, marks the hit critical, and raises PLAYER_SLASH_KILL when that value is
                    // positive.
                    if( castPlayer.checkSlashKill() == true)
				    {
					    bCritical = true;
					    nHurtVal = Mathf.CeilToInt( targetPlayer.getAttribute<float>(EATT_HP_Max));

					    if( nHurtVal > 0)
					    {
                            BattleEventArgs slashKillArgs = BattleEventArgs.GetOne();
						    slashKillArgs.iData1 = idTarget;
                            BattleEventsManager.CallEvent( BattleEventID.PLAYER_SLASH_KILL, slashKillArgs,false);
					    }
				    }

				    // Damage reduced to 0 or below sends no PLAYER_HURT event for this target.
				    if( nHurtVal <= 0)
                        continue;

				    BattleEventArgs hurtArgs = BattleEventArgs.GetOne();
                    hurtArgs.iData1 = hurt.idPlayer;
                    hurtArgs.iData2 = idTarget;
                    hurtArgs.iData3 = nHurtVal;
                    hurtArgs.iData4 = hurt.uuidSkill;
                    hurtArgs.bData1 = bCritical;
                    hurtArgs.bData2 = false;
                    BattleEventsManager.CallEvent( BattleEventID.PLAYER_HURT, hurtArgs,true);
                }
            }
		}
	}

    /// <summary>
    /// Follows the same sequence as calculateImplNative, but values come from the shared
    /// battle3DMgr.SkillFormula rather than the calculator table, and the type is not looked up in
    /// _dictCalculator, so every type other than 1 and 2 takes the damage branch.
    /// </summary>
    private void calculateImplLua( HurtData hurt)
    {
		int type = hurt.nCalculateType;
        if( type > 0)
        {
            hurt.eHurtType = ESkillDamageType.eHeal; 
        }

		Battle3DManager battle3DMgr = Battle3DManager.getInstance();
        SkillDynamicObject skillObj = battle3DMgr.SkillDynDataMgr.getSkillDynObj( hurt.uuidSkill);
        if( skillObj == null)
        {
            LogSys.LogError( " 技能对象对空!!");
            return;
        }

		PlayerDataBase castPlayer = battle3DMgr.PlayerDataMgr.getPlayerData(hurt.idPlayer);
		if( castPlayer == null || castPlayer.isDead() == true)
			return;

        SkillFormula.Formula skillFormula = battle3DMgr.SkillFormula;
		for( int i = 0; i < hurt.arrTargets.Length; i ++)
		{
			int idTarget = hurt.arrTargets[i];
			PlayerDataBase targetPlayer = battle3DMgr.PlayerDataMgr.getPlayerData( idTarget);
			if( targetPlayer == null || targetPlayer.isDead() == true)
                continue;

            skillFormula.setParams( hurt.idPlayer, idTarget, hurt);

            if( type == LUA_CALCULATOR_HEAL)
            {
				float fCritFactor = skillFormula.critFactor();
                bool bCritical = fCritFactor > 1.0f;

				int nVal = skillFormula.heal1(fCritFactor);
                BattleEventArgs args = BattleEventArgs.GetOne();
				args.iData1 = hurt.idPlayer;
				args.iData2 = idTarget;
                args.iData3 = nVal;
                args.iData4 = hurt.uuidSkill;
                args.bData1 = bCritical;
                args.bData2 = false;

                BattleEventsManager.CallEvent( BattleEventID.PLAYER_HURT, args,true);
            }
            else if( type == LUA_CALCULATOR_HEAL_NONCRIT)
            {
				int nVal =skillFormula.heal2();
                BattleEventArgs args = BattleEventArgs.GetOne();
				args.iData1 = hurt.idPlayer;
				args.iData2 = idTarget;
                args.iData3 = nVal;
                args.iData4 = hurt.uuidSkill;
                args.bData1 = false;
                args.bData2 = false;

                BattleEventsManager.CallEvent( BattleEventID.PLAYER_HURT, args,true);
            }
            else
            {
                // 命中率
                float fHitChance = skillFormula.hitChanceFactor();
                if( fHitChance < 1.0f)
                {
                    BattleEventArgs args = BattleEventArgs.GetOne();
                    args.iData1 = idTarget;  

                   BattleEventsManager.CallEvent( BattleEventID.PLAYER_DODGE_ATTACK,args,false);                              
                }
                else
                {				
				    float fDefFator = skillFormula.defenceFactor();
				    float fCritFactor = skillFormula.critFactor();
				    bool bCritical = fCritFactor > 1.0f;
				
				    float fImpactFactor = skillFormula.finalTouch();
				    float fCoefficient = fDefFator * fCritFactor * fImpactFactor;
				    
					int nHurtVal = skillFormula.damage( fCoefficient);

                    BattleEventArgs hitTargetArg = BattleEventArgs.GetOne();
                    hitTargetArg.iData1 = hurt.uuidSkill;
                    hitTargetArg.iData2 = idTarget;
                    BattleEventsManager.CallEvent( BattleEventID.SKILL_HIT_TARGET,hitTargetArg,false);

				    if( hurt.nTotalHurtCount > 1)
						nHurtVal /= hurt.nTotalHurtCount;
						
					if( hurt.eHurtType != ESkillDamageType.eState)
					{
						if( targetPlayer != null)
						{
							nHurtVal = (int)targetPlayer.hurtSuck( hurt.eHurtType,nHurtVal);
							nHurtVal = (int)targetPlayer.hurtImmunity( hurt.eHurtType, nHurtVal);
						}
					}

                    // magicItem is only effective on target player,but this hurt post state things effect source player sometime, like DOT
                    // 伤害，暴击，受伤都算附加效果
				    nHurtVal = castPlayer.stateHurtPostProcess( hurt.idPlayer, idTarget,nHurtVal);
                    // 伤害，暴击，受伤都算附加效果
				    nHurtVal = targetPlayer.stateHurtPostProcess( hurt.idPlayer, idTarget,nHurtVal);

				    if( castPlayer.checkSlashKill() == true)
			    	{
					    bCritical = true;
					    nHurtVal = Mathf.CeilToInt( targetPlayer.getAttribute<float>(EATT_HP_Max));

					    if( nHurtVal > 0)
					    {
                            BattleEventArgs slashKillArgs = BattleEventArgs.GetOne();
						    slashKillArgs.iData1 = idTarget;
                            BattleEventsManager.CallEvent( BattleEventID.PLAYER_SLASH_KILL, slashKillArgs,false);
					    }
				    }

				    if( nHurtVal <= 0)
                        continue;

				    BattleEventArgs hurtArgs = BattleEventArgs.GetOne();
                    hurtArgs.iData1 = hurt.idPlayer;
                    hurtArgs.iData2 = idTarget;
                    hurtArgs.iData3 = nHurtVal;
                    hurtArgs.iData4 = hurt.uuidSkill;
                    hurtArgs.bData1 = bCritical;
                    hurtArgs.bData2 = false;
                    BattleEventsManager.CallEvent( BattleEventID.PLAYER_HURT, hurtArgs,true);
                }
            }
		}
    }

	/// <summary>
	/// Runs one tick of the entry through whichever formula initialize or switchFormula last
	/// selected.
	/// </summary>
	public void calculate( HurtData hurt)
	{
		_formula( hurt);
	}

    /// <summary>
    /// Matches only on the first target of each entry, so an entry aimed at several targets is
    /// stopped only when the requested target comes first. Stopped entries stay in the list, and
    /// updateData skips them.
    /// </summary>
    private void onSkillRemoveHitTargetRequestEventHandle( BattleEventArgs args)
    {
        int uuidSkill = args.iData1;
        int idTarget = args.iData2;

        foreach( HurtData data in _listHurts)
        {
            if( data.uuidSkill == uuidSkill && data.arrTargets[0] == idTarget)
            {
                data.bValid = false;
            }
        }

        Battle3DManager battleMgr = Battle3DManager.getInstance();
        if( battleMgr != null)
        {
            SkillMagicEffectDataManager magicDataMgr = battleMgr.MagicEffectDataMgr;
            if( magicDataMgr != null)
                magicDataMgr.delDynMagicEffectObjBySkillAndPlayer( uuidSkill, idTarget);
        }
    }	

	public void updateData()
	{
		// Walks backwards so removing an entry does not shift the entries not yet visited.
		for(int i = _listHurts.Count; i > 0; --i)
		{
			HurtData data =_listHurts[i -1];
			float fDiff = Time.time - data.fTimeStamp;
			
			// An entry fires only once more than fHurtInterval seconds have passed since
			// fTimeStamp. Example: interval 1.0 and stamp 10.0: at 10.8 it waits, at 11.05 it
			// fires and the stamp becomes 11.05.
			if(data.bValid == false || fDiff <= data.fHurtInterval)
				continue;

			calculate(data);
			data.fTimeStamp = Time.time;
			
			// Counts down the remaining ticks; at 0 the entry is removed, so a count of 3 gives
			// three ticks.
			if( --data.nHurtCount <=0)
			{
				data.bValid = false;
				_listHurts.Remove(data);
			}
		}
	}

	/// <summary>
	/// 1 selects the Lua formula and 0 the native one; any other value keeps the current formula.
	/// </summary>
	public void switchFormula( int formulaType)
	{
		if( formulaType == LUA_CALC_MODE)
			_formula = calculateImplLua;
		else if( formulaType == NATIVE_CALC_MODE)
			_formula = calculateImplNative;
	}

	/// <summary>
	/// Drops all queued entries, including ones already marked invalid.
	/// </summary>
	public void clear()
	{
		_listHurts.Clear();
	}

	/// <summary>
	/// Calculator keys, matched against HurtData.nCalculateType.
	/// </summary>
	private const int LUA_CALCULATOR_HURT = 0;
	private const int LUA_CALCULATOR_HEAL = 1;
	private const int LUA_CALCULATOR_HEAL_NONCRIT = 2;
	/// <summary>
	/// Mode values accepted by switchFormula.
	/// </summary>
	private const int NATIVE_CALC_MODE = 0;
	private const int LUA_CALC_MODE = 1;
	private const int EATT_HP_Max = 101;

	private Action<HurtData> _formula;
	private Dictionary<int,DataCalculateBase> _dictCalculator = new Dictionary<int, DataCalculateBase>();
	private List<HurtData> _listHurts = new List<HurtData>();
}
}
