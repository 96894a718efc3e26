/*
 * Holds the runtime state of one cast skill for one player: cooldown, status, targets and a
 * processor for each of five stages. The constructor lists stages 1 to 5 and fetches a processor
 * per stage from the stage factory by skill type. updateData counts the cooldown down and, while
 * the status is eRunning, drives every active processor. evaluate checks whether the caster may
 * use the skill now, nextStage steps through the stage list with wraparound, and
 * createStageDynMagicEffect picks targets for each configured magic effect bound to a stage and
 * asks the magic effect manager to create them.
 */
using UnityEngine;
using System.Collections.Generic;
using battleServer.player;
using battleServer.database;
using Utils;
using battleBaseDefine;

namespace battleServer.skill {


public  class SkillDynamicObject
{
    /// <summary>
    /// Reads cfgData.fCDTime directly, so the config must not be null here. setSkillStageInfo runs
    /// first because the loop below walks _listSkillStages; the factory may hand back null, which
    /// updateData tolerates.
    /// </summary>
    public SkillDynamicObject( int idPlayer,int uuid,SkillDataItem cfgData,int nLev)
	{
		_idPlayer = idPlayer;
		_uuid = uuid;
		_cfgData = cfgData;
		_nLev = nLev;

        _fCDTime = _cfgData.fCDTime;
		setSkillStageInfo();

        SkillDynamicDataManager skillDynMgr = Battle3DManager.getInstance().SkillDynDataMgr;

        foreach( ESkillStage eStag in _listSkillStages)
        {
            _dictStageProcessor[eStag] = skillDynMgr.StageFactoryMgr.getStageProcessor( idSkillType,eStag);
            _listStageProcessors.Add(_dictStageProcessor[eStag]);
        }
	}

    public Quaternion CastRotation { set; get; }            
    public Vector3  EffectAreaCenter { set; get; }        

    public int UUID
    {
        get{ return _uuid;}
    }

    public int idPlayer
    {
        get{ return _idPlayer;}
    }

    public List<int> TargetsList
    {
        get{ return _listTargets;}
    }

	public ESkillStage SettlementStage
	{
		get
		{
			return _eSettlementStage;
		}
	}

    public ESkillStatus Status
    {
        set{ _eStatus = value;}
        get{ return _eStatus;}
    }

    public SkillDataItem CfgData
    {
        get
        {
            return _cfgData;
        }
    }

    public int idSkillType
    {
        get
        {
            if( _cfgData != null)
                return _cfgData.idSkillType;
                
            return 0;
        }
    }

    public int Level
    {
        get
        {
            return _nLev;
        }
    }

	public float CDTime
	{
		get
		{
			return _fCDTime;
		}
	}

    public float LeftCDTime
    {
        get
        {
            return _fLeftCDTime;
        }
    }

	public bool Openning
	{
		get
		{
			return  _bOpenning;
		}
		set
		{
			_bOpenning = value;
		}
	}

    public float Time2LastestUse
    {
        set { _fTime2LatestUse = value; }
        get { return _fTime2LatestUse; }
    }
    public bool Silence
    {
        get; set;
    }

    public bool isNormalAtkSkill()
    {
        if( _cfgData == null)
        {
            Debug.LogWarning( "Dynamic skill config is NULL!!");
            return false;
        }

        int nSkillType = _cfgData.idSkillType;
        // Skill type ids ending in 0 count as normal attacks: 1230 is one, 1231 is not.
        if( ((nSkillType) % 10)  != 0)
            return false;

        return true;
    }

    public bool isPassiveSkill()
    {
        if( _cfgData == null)
        {
            Debug.LogWarning( "Dynamic skill config is NULL!!");
            return false;
        }

        // Only touch, manual-area and touch-continue casts are active; every other cast type
        // counts as passive.
        switch( _cfgData.eCastType)
        {
            case ESkillCastType.eTouch:
            case ESkillCastType.eManualSelectArea:
            case ESkillCastType.eTouchContinue:
                return false;
        }

        return true;
    }

    /// <summary>
    /// Restarts the countdown at the full configured cooldown and returns that value; updateData
    /// then counts it down.
    /// </summary>
    public float enterCoolingDown()
    {
        _fLeftCDTime = _fCDTime;

        return _fCDTime;
    }

    /// <summary>
    /// A negative remainder is clamped to 0 first; a remaining time equal to 0 within
    /// LocalMathf.Approximately counts as ready.
    /// </summary>
    public bool isCoolingDown()
    {
        if( _fLeftCDTime < 0)
            _fLeftCDTime = 0;

        return !LocalMathf.Approximately( _fLeftCDTime, 0.0f);
    }

	/// <summary>
	/// Fails on a missing config or caster, on a dead caster unless the cast type is eSelfDead, and
	/// when the player marks the matching order type invalid: normal attacks check eNormalAtk, all
	/// other skills check eSkillAtk.
	/// </summary>
	public virtual bool evaluate()
	{
        if( _cfgData == null)
            return false;

		PlayerDataBase player = Battle3DManager.getInstance().PlayerDataMgr.getPlayerData( idPlayer);
		if( player == null)
			return false;

        if( _cfgData.eCastType != ESkillCastType.eSelfDead && player.isDead())
            return false;

        int orderType = 0;
        if( isNormalAtkSkill())
            orderType = (int)EBattlePlayerOrder.eNormalAtk;
        else            
            orderType = (int)EBattlePlayerOrder.eSkillAtk;

        if( player.isOrderInvalid( orderType)==true)
            return false;

		return true;
	}

    public bool targetEvaluate()
    {        
        return true;
    }

    /// <summary>
    /// Returns the stage after eStage in the list, wrapping to the first: after the fifth stage
    /// comes the first. A stage not in the list makes IndexOf return -1, so it also yields the
    /// first stage.
    /// </summary>
    public ESkillStage nextStage( ESkillStage eStage = ESkillStage.eNone)
    {
        int nIdx = _listSkillStages.IndexOf(eStage) + 1;
		if(  nIdx< _listSkillStages.Count)
			return _listSkillStages[nIdx];
        
        return _listSkillStages[0];
    }

    /// <summary>
    /// fDelta is elapsed seconds; with 0.4 left and fDelta 0.5 the cooldown is floored at 0 instead
    /// of going to -0.1. Stage processors only advance while the status is eRunning and each one is
    /// non-null and Active.
    /// </summary>
    public void updateData( float fDelta)
    {
        if( _fLeftCDTime > 0)
            _fLeftCDTime = Mathf.Max( 0,_fLeftCDTime -  fDelta);
            
        if( _eStatus == ESkillStatus.eRunning)
        {
            foreach( SkillStageProcessorBase stageProcessor in _listStageProcessors)
            {
                if( stageProcessor != null && stageProcessor.Active == true)
                    stageProcessor.updateStage();
            }
        }
    }

	/// <summary>
	/// Returns the skill to eNone and drops its targets; remaining cooldown, stage processors,
	/// rotation and area centre are left as they are.
	/// </summary>
	public void  reset()
	{
		_nIdx = 0;
		_eStatus = ESkillStatus.eNone;
        _listTargets.Clear();
    }

    /// <summary>
    /// Fills the stage list with the enum values 1 through 5 in order; the constructor's processor
    /// lookup and nextStage both follow this order.
    /// </summary>
    private void setSkillStageInfo()
    {
        int maxIdx = 5;

        for( int nIdx = 1; nIdx <= maxIdx; ++nIdx)
        {
            ESkillStage eStage = (ESkillStage)nIdx;
            _listSkillStages.Add( eStage);
        }
    }

    /// <summary>
    /// Nothing is created if the caster is missing or dead. With idTarget 0, targets are chosen
    /// automatically: eSelf takes the caster, eFriend takes up to nMaxTargets same-camp players
    /// only for a multi-target scope, and eEnemy or any other type takes different-camp players
    /// only when the scope is multi and the range is infinite, so a single scope chooses no one. A
    /// given idTarget is kept only if its camp relation to the caster matches eFriend or eEnemy, so
    /// eSelf effects get no target then.
    /// </summary>
    public void createStageDynMagicEffect( battleBaseDefine.ESkillStage eStage,int idTarget = 0)
    {
        List<int> targets = new List<int>();
        SkillMagicEffectDataManager magicEffectMgr = Battle3DManager.getInstance().MagicEffectDataMgr;
        PlayerDataManager playerDataMgr = Battle3DManager.getInstance().PlayerDataMgr;

        PlayerDataBase castPlayer = playerDataMgr.getPlayerData(idPlayer);
        if( castPlayer ==null || castPlayer.isDead() == true)
            return;

        foreach( int nMagictEffectTypeID in _cfgData.arrMagicEffect)
        {
            MagicEffectDataItem magicItem = magicEffectMgr.getMagicEffectDataByTypeID( nMagictEffectTypeID);
            if(magicItem == null)
                continue;
            
            // Effects bound to another stage are skipped, so each stage call creates only its own
            // effects.
            if( magicItem.eEffectStage != eStage)
                continue;

            targets.Clear();
            bool bScopeInfinite = false;
            ETargetSelectType targetType = magicItem.eTargetType;

            if( idTarget == 0)
            {
                int nMaxTargetNum = magicItem.nMaxTargets;
                ESKillTargetScopeType targetScopeType = _cfgData.eTargetScopeType;
                bScopeInfinite = _cfgData.objRange.isInfinite();

                switch( targetType)
                {
                    case ETargetSelectType.eSelf:
                        targets.Add( _idPlayer);
                        break;
                    case ETargetSelectType.eFriend:
                        if( targetScopeType == ESKillTargetScopeType.eMulti)
                            playerDataMgr.getSameCampPlayerSet( castPlayer.UserCamp, nMaxTargetNum, EBattlePlayerType.eNone, ref targets, true);

                        break;
                    case ETargetSelectType.eEnemy:
                    default:
                        if( targetScopeType == ESKillTargetScopeType.eMulti)
                        {
                            if( bScopeInfinite == true)
                                playerDataMgr.getDifferentCampPlayerSet( castPlayer.UserCamp, nMaxTargetNum, EBattlePlayerType.eNone, ref targets, true);
                        }

                        break;
                }
            }
            else
            {
                PlayerDataBase player = playerDataMgr.getPlayerData(idTarget);
				if( player != null)
				{
					switch(targetType)
					{
						case ETargetSelectType.eFriend:
							if( player.UserCamp ==castPlayer.UserCamp)
								targets.Add( idTarget);
							break;

						case ETargetSelectType.eEnemy:
							if( player.UserCamp !=castPlayer.UserCamp)
								targets.Add( idTarget);						
							break;
					}
				}
            }

            // A repeated id in the selection still gets only one effect from this magic effect
            // type.
            List<int> idSetOfTarget = new List<int>();

            foreach( int nTargetID in targets)
            {
                if( idSetOfTarget.Contains(nTargetID) == true)
                    continue;

                idSetOfTarget.Add( nTargetID);
                magicEffectMgr.addMagicEffect( idPlayer, _uuid,nTargetID,nMagictEffectTypeID ,_nLev);
            }
        }
    }

    public SkillStageProcessorBase getStageProcessor( ESkillStage eStage)
    {
        if( _dictStageProcessor.ContainsKey( eStage) == true)
            return _dictStageProcessor[eStage];

        return null;
    }

    /// <summary>
    /// Passive skills use a fixed distance of 2; other skills take the fire distance from the
    /// config's range object.
    /// </summary>
    public float getSkillCastDistance()
    {
        float fDistance = 2.0f;
        if( isPassiveSkill() == false)
            fDistance = _cfgData.objRange.getFireDistance();

        return fDistance;
    }

    public bool isTargetNeededAtStart()
    {
        bool bRet = false;
        if( _cfgData != null)
        {
            // Only an iGoalNeed of exactly 1 means a target is needed; a null config means none
            // is.
            if( _cfgData.iGoalNeed == 1)
                bRet = true;
        }
        return bRet;
    }

    #region data
		private static readonly float SKILL_COMBO_MAX_INTERVAL = 1.5f;
		private int _uuid;
		private int _nLev;
		private float _fCDTime;
        private float _fLeftCDTime;
        private int _idPlayer;
        private SkillDataItem _cfgData;
        private List<int> _listTargets = new List<int>();
		private List<ESkillStage> _listSkillStages = new List<ESkillStage>();
		/// <summary>
		/// Never reassigned in this class, so SettlementStage reports eEnd.
		/// </summary>
		private ESkillStage _eSettlementStage = ESkillStage.eEnd;
		
        private int _nIdx;
		private ESkillStatus _eStatus;
        private int nProbability = 100;
		private bool _bOpenning;
        private float _fTime2LatestUse;

        /// <summary>
        /// Holds the same processors as the dictionary, in stage order, for the loop in updateData.
        /// </summary>
        private List<SkillStageProcessorBase> _listStageProcessors = new List<SkillStageProcessorBase>();
        private Dictionary<ESkillStage,SkillStageProcessorBase> _dictStageProcessor = new Dictionary<ESkillStage, SkillStageProcessorBase>();

        #endregion
}
}
