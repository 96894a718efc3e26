/*
 * Defines the skill states a battle server applies to players: a base class with the state's
 * owner, level, six numeric and six text parameter slots and a target list, plus one subclass per
 * kind of effect. Configuration text goes in through setData, which stores each slot and parses it
 * to a float; subclasses read these floats through accessors that usually add a per-level
 * increment to a base value. start reads the target list, so setTargets must come first; run and
 * hurtPostProcess act while the state lasts, and clear undoes it. Most subclasses set bits in a
 * command filter, and several fire an interrupt-casting event for their first target.
 */
using System.Collections.Generic;
using UnityEngine;

using battleBaseDefine;
using battleClient.playerControl;
using battleServer.player;
using battleServer.skill;
using battleServer.threat;
using Utils;

namespace battleServer.database
{
    /// <summary>
    /// Base skill state. It keeps the parameters and targets, and its virtual hooks do nothing, so
    /// a subclass only overrides the stages it needs.
    /// </summary>
    public class SkillStateBase 
    {
        /// <summary>
        /// Caster id. The constructor does not set it; it must be assigned through idPlayer before
        /// any state that reads it, such as SkillChaosState.start, is started.
        /// </summary>
        protected int _idPlayer;
        protected int _idSkill;
        
        protected int   _uuidDynMagicEffect  = 0;           // 产生该skillStateBase的动态施法效果
        /// <summary>
        /// Kept only for the idStateType getter. Nothing in these classes branches on it.
        /// </summary>
        protected int   _idStateType = 0;
        protected ESkillStateCode   _eStateCode;         // 技能状态编号
        /// <summary>
        /// Always at least 1, because the constructor clamps it. Every "(_nLevel - 1) * increment"
        /// formula therefore adds nothing at level 1.
        /// </summary>
        protected int _nLevel = 1;

        /// <summary>
        /// Numeric parameter slots 1 to 6. Each subclass gives them its own meaning, and they are
        /// filled by parsing the matching _strData slot.
        /// </summary>
        protected float _fData1 = 0f;
        protected float _fData2 = 0f;
        protected float _fData3 = 0f;
        protected float _fData4 = 0f;
        protected float _fData5 = 0f;
        protected float _fData6 = 0f;

        /// <summary>
        /// Raw configuration text for each slot. It is kept as given, even when a subclass parses
        /// it differently or scales the parsed number.
        /// </summary>
        protected string _strData1;
        protected string _strData2;
        protected string _strData3;
        protected string _strData4;
        protected string _strData5;
        protected string _strData6;

        /// <summary>
        /// Targets that passed setTargets. Many states act only on the element at index 0.
        /// </summary>
        protected List<int> _Targets = new List<int>();
        /// <summary>
        /// Bit mask of ESkillStateCommanderFilter flags. Subclass constructors OR bits into it, and
        /// SkillDamageImmunityState also does so while its data is being set.
        /// </summary>
        protected int _commanderFilter = 0;
        
        public SkillStateBase(int uuidDynMagicEffect, int idStateType, ESkillStateCode eStateCode, int nLev = 1)
        {
            _uuidDynMagicEffect    = uuidDynMagicEffect;
            _idStateType = idStateType;
            _eStateCode = eStateCode;
            _nLevel = Mathf.Max(1, nLev);
        }

        public int idPlayer
        {
            get { return _idPlayer;}
            set { _idPlayer = value;}
        }

        public int idRefSkill
        {
            get { return _idSkill;}
            set { _idSkill = value;}
        }

        public int idStateType
        {
            get { return _idStateType;}
        }

        public int UUIDDynMagicEffect {

            get {return _uuidDynMagicEffect; }
        }

        public ESkillStateCode StateCode {
            get { return _eStateCode; }
        }

        public int CommanderFilter {
            get { return _commanderFilter; }
        }

        /// <summary>
        /// Writes one numeric slot. Any index outside 1 to 6 is ignored without an error. This is
        /// virtual so that the string overload's calls reach a subclass override.
        /// </summary>
        protected virtual void setData(int nDataIdx, float Value)
        {
            switch (nDataIdx)
            {
                case 1:
                    _fData1 = Value;
                    break;
                case 2:
                    _fData2 = Value;
                    break;
                case 3:
                    _fData3 = Value;
                    break;
                case 4:
                    _fData4 = Value;
                    break;
                case 5:
                    _fData5 = Value;
                    break;
                case 6:
                    _fData6 = Value;
                    break;
            }
        }

        /// <summary>
        /// Stores the text and then parses it with Convert.ToSingle, which uses the current culture
        /// and throws on text that is not a number. Indexes outside 1 to 6 are ignored. Each case
        /// calls the virtual float overload, so an override such as
        /// SkillDamageImmunityState.setData sees every parsed value.
        /// </summary>
        public virtual void setData(int nDataIdx, string strValue)
        {
            switch (nDataIdx)
            {
                case 1:
                    _strData1 = strValue;
                    setData(1, System.Convert.ToSingle(strValue));
                    break;
                case 2:
                    _strData2 = strValue;
                    setData(2, System.Convert.ToSingle(strValue));
                    break;
                case 3:
                    _strData3 = strValue;
                    setData(3, System.Convert.ToSingle(strValue));
                    break;
                case 4:
                    _strData4 = strValue;
                    setData(4, System.Convert.ToSingle(strValue));
                    break;
                case 5:
                    _strData5 = strValue;
                    setData(5, System.Convert.ToSingle(strValue));
                    break;
                case 6:
                    _strData6 = strValue;
                    setData(6, System.Convert.ToSingle(strValue));
                    break;
            }
        }

        /// <summary>
        /// Returns 0 for an index outside 1 to 6, which looks the same as an unset slot.
        /// </summary>
        public float getData(int nDataIdx)
        {
            float fRet = 0f;
            switch (nDataIdx)
            {
                case 1:
                    fRet = _fData1;
                    break;
                case 2:
                    fRet = _fData2;
                    break;
                case 3:
                    fRet = _fData3;
                    break;
                case 4:
                    fRet = _fData4;
                    break;
                case 5:
                    fRet = _fData5;
                    break;
                case 6:
                    fRet = _fData6;
                    break;
            }
            return fRet;
        }

        /// <summary>
        /// Slots 1 and 2 are read as milliseconds: a base duration plus an increment per level
        /// above 1. For example, 3000 and 500 at level 3 give (3000 + 2 * 500) / 1000 = 4 seconds.
        /// </summary>
        public virtual float effectiveTime()
        {
            return (_fData1 + (_nLevel - 1) * _fData2) / 1000f;
        }

        // 返回值：true 超时，将被销毁；false 没超时，正常执行刷新
        public virtual bool run(float fDelta)
        {
            return false;
        }
        
        /// <summary>
        /// Replaces the whole target list with the ids the player data manager still knows. Unknown
        /// ids are dropped, so an empty result makes target-based states do nothing. The array must
        /// not be null.
        /// </summary>
        public virtual void setTargets(int[] arrTargets)
        {
            List<int> validTargets = new List<int>();

            for(int i = 0; i < arrTargets.Length; ++i)
            {
                PlayerDataBase targetData = Battle3DManager.getInstance().PlayerDataMgr.getPlayerData(arrTargets[i]);
                if(targetData == null) continue;

                validTargets.Add(arrTargets[i]);
            }

            _Targets = validTargets;
        }
        
        public virtual void start()
        {
        }

        public virtual void clear()
        {
        }
        
        // ret：修正过后的伤害值，用于显示，不对实际造成的伤害值进行修改
        public virtual int  hurtPostProcess(int idPlayer, int idHurtTarget, int nHurtValue)
        {
            return nHurtValue;
        }

        /// <summary>
        /// The base version returns false. No subclass here overrides it.
        /// </summary>
        public virtual bool deadPostProcess(int idCaster, int idTarget) {
            return false;
        }

        
    }

    /// <summary>
    /// Sets the casting, move, attack and skill-casting filter bits, and interrupts the first
    /// target's casting on start.
    /// </summary>
    public class SkillDizzyState : SkillStateBase
    {
        public SkillDizzyState(int uuidDynMagicEffect, int idStateType, int nLev) : base(uuidDynMagicEffect, idStateType, ESkillStateCode.eDizzy, nLev)
        {
            _commanderFilter |= (int)ESkillStateCommanderFilter.eCasting;
            _commanderFilter |= (int)ESkillStateCommanderFilter.eMove;
            _commanderFilter |= (int)ESkillStateCommanderFilter.eAtk;
            _commanderFilter |= (int)ESkillStateCommanderFilter.eSkillCasting;
        }

        public override void start()
        {
            // Only index 0 is interrupted, even when setTargets kept several ids.
            if (this._Targets.Count > 0)
            {
                var skillargs = BattleEventArgs.GetOne();
                skillargs.iData1 = this._Targets[0];
                battleBaseDefine.BattleEventsManager.CallEvent(BattleEventID.INTERRUPT_PLAYER_CASTING, skillargs, false);
            }
        }
    }

    /// <summary>
    /// Has the same four filter bits as the dizzy state and also reports ESkillStateCode.eDizzy as
    /// its state code, so code that checks StateCode sees both states as the same.
    /// </summary>
    public class SkillFrozenState : SkillStateBase
    {
        public SkillFrozenState(int uuidDynMagicEffect, int idStateType, int nLev) : base(uuidDynMagicEffect, idStateType, ESkillStateCode.eDizzy, nLev)
        {
            _commanderFilter |= (int)ESkillStateCommanderFilter.eCasting;
            _commanderFilter |= (int)ESkillStateCommanderFilter.eMove;
            _commanderFilter |= (int)ESkillStateCommanderFilter.eAtk;
            _commanderFilter |= (int)ESkillStateCommanderFilter.eSkillCasting;
        }

        public override void start()
        {
            if (this._Targets.Count > 0)
            {
                var skillargs = BattleEventArgs.GetOne();
                skillargs.iData1 = this._Targets[0];
                battleBaseDefine.BattleEventsManager.CallEvent(BattleEventID.INTERRUPT_PLAYER_CASTING, skillargs, false);
            }
        }
    }

    /// <summary>
    /// Sets the casting, attack and skill-casting bits but not eMove, so among the filter bits only
    /// movement is left open.
    /// </summary>
    public class SkillBindState : SkillStateBase
    {
        public SkillBindState(int uuidDynMagicEffect, int idStateType, int nLev) : base(uuidDynMagicEffect, idStateType, ESkillStateCode.eBind, nLev)
        {
            _commanderFilter |= (int)ESkillStateCommanderFilter.eCasting;
            _commanderFilter |= (int)ESkillStateCommanderFilter.eAtk;
            _commanderFilter |= (int)ESkillStateCommanderFilter.eSkillCasting;
        }

        public override void start()
        {
            if (this._Targets.Count > 0)
            {
                var skillargs = BattleEventArgs.GetOne();
                skillargs.iData1 = this._Targets[0];
                battleBaseDefine.BattleEventsManager.CallEvent(BattleEventID.INTERRUPT_PLAYER_CASTING, skillargs, false);
            }
        }
    }

    /// <summary>
    /// Sets only the eAtk filter bit. The casting bits stay clear, but start still interrupts the
    /// current cast.
    /// </summary>
    public class SkillSilenceState : SkillStateBase
    {
        public SkillSilenceState(int uuidDynMagicEffect, int idStateType, int nLev) : base(uuidDynMagicEffect, idStateType, ESkillStateCode.eSilence, nLev)
        {
            _commanderFilter |= (int)ESkillStateCommanderFilter.eAtk;
        }

        public override void start()
        {
            if (this._Targets.Count > 0)
            {
                var skillargs = BattleEventArgs.GetOne();
                skillargs.iData1 = this._Targets[0];
                battleBaseDefine.BattleEventsManager.CallEvent(BattleEventID.INTERRUPT_PLAYER_CASTING, skillargs, false);
            }
        }
    }

    /// <summary>
    /// Sets the skill-casting and attack bits.
    /// </summary>
    public class SkillAtkForbiddenState : SkillStateBase
    {
        public SkillAtkForbiddenState(int uuidDynMagicEffect, int idStateType, int nLev) : base(uuidDynMagicEffect, idStateType, ESkillStateCode.eAtkForbidden, nLev)
        {
            _commanderFilter |= (int)ESkillStateCommanderFilter.eSkillCasting;
            _commanderFilter |= (int)ESkillStateCommanderFilter.eAtk;
        }

        public override void start()
        {
            if (this._Targets.Count > 0)
            {
                var skillargs = BattleEventArgs.GetOne();
                skillargs.iData1 = this._Targets[0];
                battleBaseDefine.BattleEventsManager.CallEvent(BattleEventID.INTERRUPT_PLAYER_CASTING, skillargs, false);
            }
        }
    }

    /// <summary>
    /// Moves the first target into the caster's camp for the state's lifetime and turns on its
    /// taunt flag. clear then restores the camp from _campBackup.
    /// </summary>
    public class SkillChaosState : SkillStateBase
    {
        /// <summary>
        /// Camp the target had before start. clear writes it back.
        /// </summary>
        private EUserCamp   _campBackup;
        public SkillChaosState(int uuidDynMagicEffect, int idStateType, int nLev) : base(uuidDynMagicEffect, idStateType, ESkillStateCode.eChaos, nLev)
        {
        }

        public override void start()
        {
            // The early return means the Count check below always passes.
            if (this._Targets.Count == 0) return;
            int targetID = this._Targets[0];
            if (this._Targets.Count > 0)
            {
                var skillargs = BattleEventArgs.GetOne();
                skillargs.iData1 = targetID;
                battleBaseDefine.BattleEventsManager.CallEvent(BattleEventID.INTERRUPT_PLAYER_CASTING, skillargs, false);
            }

            // The camp swap needs both the target and the caster (_idPlayer) to resolve. If either
            // is missing, no backup is taken and the taunt flag is left alone.
            PlayerDataManager pdMgr = Battle3DManager.getInstance().PlayerDataMgr;
            PlayerDataBase target = pdMgr.getPlayerData(targetID);
            PlayerDataBase caster = pdMgr.getPlayerData(_idPlayer);
            if (target != null && caster != null) {
                _campBackup = target.UserCamp;
                target.UserCamp = caster.UserCamp;
                PlayerThreatData ptd = Battle3DManager.getInstance().ThreatDataMgr.getThreatData(targetID);
                if (ptd != null) {
                    ptd.TauntStatus = true;
                }
            }
        }

        /// <summary>
        /// Restores the camp and clears the taunt flag for _Targets[0]. This assumes the target
        /// list has not changed since start.
        /// </summary>
        public override void clear()
        {
            if (this._Targets.Count == 0) return;
            int targetID = this._Targets[0];
            PlayerDataManager pdMgr = Battle3DManager.getInstance().PlayerDataMgr;
            PlayerDataBase target = pdMgr.getPlayerData(targetID);
            if (target != null) {
                target.UserCamp = _campBackup;
            }
            PlayerThreatData ptd = Battle3DManager.getInstance().ThreatDataMgr.getThreatData(targetID);
            if (ptd != null) {
                ptd.TauntStatus = false;
            }
        }
    }

    public class SkillShapeShiftState : SkillStateBase
    {
        public SkillShapeShiftState(int uuidDynMagicEffect, int idStateType, int nLev) : base(uuidDynMagicEffect, idStateType, ESkillStateCode.eShapeShift, nLev)
        {
        }

        /// <summary>
        /// Slot 3 truncated to an int. How the shape is applied is left to the caller.
        /// </summary>
        public int newShape()
        {
            return (int)_fData3;
        }

        public override void start()
        {
            if (this._Targets.Count > 0)
            {
                var skillargs = BattleEventArgs.GetOne();
                skillargs.iData1 = this._Targets[0];
                battleBaseDefine.BattleEventsManager.CallEvent(BattleEventID.INTERRUPT_PLAYER_CASTING, skillargs, false);
            }
        }
    }

    /// <summary>
    /// A damage shield. Slot 1 plus level times slot 2 is the amount it can absorb, slot 3 the
    /// damage type, slot 4 whether the holder can be selected, and slot 6 its duration.
    /// </summary>
    public class SkillDamageImmunityState : SkillStateBase
    {
        /// <summary>
        /// Capacity computed in start, and the amount still left. Both are 0 until start runs, so a
        /// hit before start drains the shield at once.
        /// </summary>
        private int _TotalImmunity;
        private int _LeftImmunity;
        /// <summary>
        /// Set by start when slot 1 is one of the two sentinel values the code treats as unlimited.
        /// </summary>
        private bool _isInifinityImmunity = false;
        public SkillDamageImmunityState(int uuidDynMagicEffect, int idStateType, int nLev) : base(uuidDynMagicEffect, idStateType, ESkillStateCode.eDamageImmunity, nLev)
        {
            
        }

        /// <summary>
        /// Only floor values 0, 1 and 2 are mapped. Any other number falls back to eDefault.
        /// </summary>
        public ESkillDamageType immunityType()
        {
            int nType = Mathf.FloorToInt(_fData3);
            ESkillDamageType eTypeRet = ESkillDamageType.eDefault;
            switch(nType)
            {
                case 0: eTypeRet = ESkillDamageType.eDefault;
                    break;
                case 1: eTypeRet = ESkillDamageType.eHeal;
                    break;
                case 2: eTypeRet = ESkillDamageType.eState;
                    break;
            }
            return eTypeRet;
        }

        protected override void setData(int nDataIdx, float Value)
        {
            base.setData(nDataIdx, Value);

            // A state-type shield (type 2) also adds the eCallHp flag, and one that cannot be
            // selected the eBeSelected flag. Because of this, indexes 3 and 4 must be set through
            // this override, before setTarget registers the filter.
            if(nDataIdx == 3 &&  Mathf.FloorToInt(Value) == 2)
            {
                _commanderFilter |= (int)ESkillStateCommanderFilter.eCallHp;
            }
            if(nDataIdx == 4 && !canBeSelected())
            {
                _commanderFilter |= (int)ESkillStateCommanderFilter.eBeSelected;
            }
        }

        /// <summary>
        /// Uses slot 6 in milliseconds instead of the base slot 1 and 2 formula, because slot 1
        /// here holds the shield capacity.
        /// </summary>
        public override float effectiveTime()
        {
            return _fData6 / 1000f;
        }

        /// <summary>
        /// Returns true only when slot 4 floors to 0. For example, 0.9 still means selectable, and
        /// 1 means not selectable.
        /// </summary>
        public bool canBeSelected()
        {
            int n = Mathf.FloorToInt(_fData4);
            if (n == 0) return true;
            return false;
        }

        /// <summary>
        /// Subtracts the hit from the remaining capacity and returns what is left. The result goes
        /// negative when the hit is larger than the remainder. Example: 100 left and a hit of 150
        /// gives -50, and the owning dynamic magic effect is marked invalid. An unlimited shield
        /// returns 0 and consumes nothing.
        /// </summary>
        public int immunityValue(int nHurtValue)
        {
            if(_isInifinityImmunity) return 0;

            _LeftImmunity -= nHurtValue;
            // 护盾值都消耗完了，明确该护盾无效
            if (_LeftImmunity <= 0)
            {
                SkillDynamicMagicEffectObject skillDynMagicEffect =  Battle3DManager.getInstance().MagicEffectDataMgr.getDynMagicEffectObj(_uuidDynMagicEffect);
                if(skillDynMagicEffect != null)
                {
                    skillDynMagicEffect.Valid = false;
                }
            }
            return _LeftImmunity;
        }

        public override void start()
        {
            // Slot 1 is truncated before the sentinel check. With the unlimited flag set, the
            // capacity below is computed but never consumed.
            int iTotalImmunity = (int)_fData1;
            if(iTotalImmunity == 99999 || iTotalImmunity == 999999)
            {
                _isInifinityImmunity = true;
            }
            // Slot 2 is truncated before scaling. For example, 500 and 100.7 at level 3 give 500 +
            // 2 * 100 = 700.
            _TotalImmunity = iTotalImmunity + (_nLevel - 1) * (int)_fData2;
            _LeftImmunity = _TotalImmunity;
        }

        public override void clear()
        {
            _TotalImmunity = _LeftImmunity = 0;
        }
    }

    /// <summary>
    /// Converts part of incoming damage into healing until a damage budget is used up. Slot 3 is
    /// the damage type, slot 4 the budget, slot 5 the heal percentage added per level, and slot 6
    /// the base heal percentage. Because effectiveTime is not overridden, the duration comes from
    /// the base formula on slots 1 and 2.
    /// </summary>
    public class SkillDamageSuckState : SkillStateBase
    {
        /// <summary>
        /// Budget set from slot 4 by start, with no level scaling, and the amount of it left. Both
        /// are 0 before start.
        /// </summary>
        private float _fTotal;
        private float _fLeft;

        public SkillDamageSuckState(int uuidDynMagicEffect, int idStateType, int nLev) : base(uuidDynMagicEffect, idStateType, ESkillStateCode.eDamageSuck, nLev)
        {
            
        }

        /// <summary>
        /// Same mapping as immunityType: floors 0, 1 and 2 map to a type, and anything else gives
        /// eDefault.
        /// </summary>
        public ESkillDamageType suckType()
        {
            int nType = Mathf.FloorToInt(_fData3);
            ESkillDamageType eTypeRet = ESkillDamageType.eDefault;
            switch (nType)
            {
                case 0:
                    eTypeRet = ESkillDamageType.eDefault;
                    break;
                case 1:
                    eTypeRet = ESkillDamageType.eHeal;
                    break;
                case 2:
                    eTypeRet = ESkillDamageType.eState;
                    break;
            }
            return eTypeRet;
        }

        /// <summary>
        /// Call order matters: the budget is reduced first, then hpRecovery reads the reduced
        /// value. Example: budget 100 left, a hit of 150 and a heal ratio of 25% leave the budget
        /// at -50. The recovery is 25% of (150 - 50) = 25, so 125 is returned.
        /// </summary>
        public float suckValue(int nHurtValue)
        {
            _fLeft -= nHurtValue;
                                         
            if (_fLeft <= 0f)
            {
                SkillDynamicMagicEffectObject skillDynMagicEffect = Battle3DManager.getInstance().MagicEffectDataMgr.getDynMagicEffectObj(_uuidDynMagicEffect);
                if (skillDynMagicEffect != null)
                {
                    skillDynMagicEffect.Valid = false;
                }
            }
            float fRecoverHp = hpRecovery(nHurtValue);
            return nHurtValue - fRecoverHp;
        }

        /// <summary>
        /// The percentage is slot 6 plus level-1 times slot 5. For example, 20 and 5 at level 2
        /// give 25%. The result depends on the current _fLeft, so calling this without suckValue
        /// first gives the full-ratio result while the budget is not negative.
        /// </summary>
        public float hpRecovery(int nHurtValue)
        {
            float fEnhance = (_nLevel - 1) * _fData5;
            float fHpRecoveryRatio = _fData6 + fEnhance;
            float fHpRecovery = 0;
            // A budget of exactly 0 still counts as within the budget, so the whole hit earns
            // recovery.
            if(_fLeft >= 0f)
            {
                fHpRecovery = fHpRecoveryRatio * nHurtValue  / 100f;
            }
            else
            {
                // Here _fLeft has already been reduced by the hit, so nHurtValue + _fLeft is
                // the part of the hit that was still within the budget.
                fHpRecovery = fHpRecoveryRatio *  Mathf.Max(0f, nHurtValue + _fLeft) / 100f;
            }
            return fHpRecovery;
        }

        public override void start()
        {
            _fTotal = _fData4;
            _fLeft = _fTotal;
        }

        public override void clear()
        {
            _fTotal = _fLeft = 0f;
        }
    }

    /// <summary>
    /// Adds a fixed bonus to hits on its first target and reports that bonus with its own event.
    /// The bonus is slot 1 plus level-1 times slot 2, and slot 3 gives the duration in
    /// milliseconds.
    /// </summary>
    public class SkillRealDamageState : SkillStateBase
    {
        public SkillRealDamageState(int uuidDynMagicEffect, int idStateType, int nLev) : base(uuidDynMagicEffect, idStateType, ESkillStateCode.eRealDamage, nLev)
        {
            
        }

        public float damageValue()
        {
            return _fData1 + (_nLevel - 1) * _fData2;
        }

        public override float effectiveTime()
        {
            return _fData3 / 1000f;
        }

        /// <summary>
        /// Acts only when the hit lands on _Targets[0] and that player is alive. Otherwise the
        /// damage passes through unchanged.
        /// </summary>
        public override int hurtPostProcess(int idPlayer, int idHurtTarget, int nHurtValue)
        {
            if(this._Targets.Count == 0)
            {
                return nHurtValue;
            }

            if (idHurtTarget == _Targets[0])
            {
                PlayerDataBase target = Battle3DManager.getInstance().PlayerDataMgr.getPlayerData(idHurtTarget);
                if (target == null || target.isDead()) return nHurtValue;
                // Rounded up. For example, 50 and 10.4 at level 3 give 70.8, which becomes 71. It
                // is added to the returned value and also sent as PLAYER_REAL_HURT.
                int realDamage        = Mathf.CeilToInt(this.damageValue());
                nHurtValue += realDamage;

                BattleEventArgs skillargs          = BattleEventArgs.GetOne();
                skillargs.iData1                      = idPlayer;
                skillargs.iData2                      = idHurtTarget;
                skillargs.iData3                      = realDamage;
                skillargs.iData4                      = 0;
                skillargs.bData1                      = false;
                battleBaseDefine.BattleEventsManager.CallEvent(BattleEventID.PLAYER_REAL_HURT, skillargs, false);
            }

            return nHurtValue;
        }
    }

    /// <summary>
    /// When its holder hits someone, extra damage goes to monsters of the hit target's camp inside
    /// a cone in front of the attacker. Slots 1 and 2 give the percentage, slot 3 the radius, slot
    /// 4 the cone angle, and slot 5 the duration.
    /// </summary>
    public class SkillSplashDamageState : SkillStateBase
    {
        private Vector3 _vecCenter;
        /// <summary>
        /// Both are set by hurtPostProcess just before target selection, because splashTargetSelect
        /// reads them. clear releases the controller reference.
        /// </summary>
        private EUserCamp _eSelectCamp;
        private BattlePlayerController _firstPlayerCtrl;
        public SkillSplashDamageState(int uuidDynMagicEffect, int idStateType, int nLev) : base(uuidDynMagicEffect, idStateType, ESkillStateCode.eSplashDamage, nLev)
        {

        }

        public void setCenter(Vector3 vecCenter)
        {
            _vecCenter = vecCenter;
        }

        /// <summary>
        /// Percentage converted to a fraction. For example, 30 and 5 at level 2 give 0.35.
        /// </summary>
        public float splashRatio()
        {
            return (_fData1 +  (_nLevel - 1) * _fData2) / 100f;
        }

        public float effectiveRadius()
        {
            return _fData3;
        }

        public float effectiveAngle()
        {
            // Full cone width in the units Vector3.Angle returns, which are degrees.
            // splashTargetSelect compares against half of it on each side of the forward
            // direction.
            return _fData4;
        }

        public override float effectiveTime()
        {
            return _fData5 / 1000f;
        }

        /// <summary>
        /// The attacker's scene object and controller must exist, or nothing splashes. The returned
        /// damage is always the original value, because the splash hits are sent as separate
        /// PLAYER_HURT events.
        /// </summary>
        public override int hurtPostProcess(int idPlayer, int idHurtTarget, int nHurtValue)
        {
            if (Battle3DManager.getInstance().BattlePlayerMgr == null) {
                return nHurtValue;
            }
            Transform trfmFirst = Battle3DManager.getInstance().BattlePlayerMgr.getPlayerTrfm(idPlayer);
            if (trfmFirst == null) {
                return nHurtValue;
            }
            var firstPlayerCtrl = trfmFirst.gameObject.GetComponent<BattlePlayerController>();
            if (firstPlayerCtrl == null) {
                return nHurtValue;
            }
            PlayerDataBase target = Battle3DManager.getInstance().PlayerDataMgr.getPlayerData(idHurtTarget);
            if (target == null) return nHurtValue;
            // These fields must be set before the selection call below, because the predicate
            // reads them.
            _eSelectCamp = target.UserCamp;
            _firstPlayerCtrl = firstPlayerCtrl;

            foreach (int idTarget in firstPlayerCtrl.getTargetWithCustomerCondition(splashTargetSelect))
            {
                // For example, a ratio of 0.35 and a hit of 200 give 70 before each splash
                // target's own suck and immunity states reduce it.
                float fTmp = splashRatio() * nHurtValue;

                int    realDamage        = Mathf.CeilToInt(fTmp);
                PlayerDataBase targetData = Battle3DManager.getInstance().PlayerDataMgr.getPlayerData(idTarget);
                if (targetData != null) {
                    realDamage = (int)targetData.hurtSuck(ESkillDamageType.eState, realDamage);
                    realDamage = (int)targetData.hurtImmunity(ESkillDamageType.eState, realDamage);
                }

                // Targets whose shields absorb the whole splash get no event.
                if (realDamage <= 0) continue;
                BattleEventArgs skillargs          = BattleEventArgs.GetOne();
                skillargs.iData1                      = idPlayer;
                skillargs.iData2                      = idTarget;
                skillargs.iData3                      = realDamage;
                skillargs.iData4                      = _idSkill;
                skillargs.bData1                      = false;
                skillargs.bData2                      = false;
                battleBaseDefine.BattleEventsManager.CallEvent(BattleEventID.PLAYER_HURT, skillargs, true);
            }

            return nHurtValue;
        }

        /// <summary>
        /// Accepts a player only if it is within half the cone angle of the attacker's forward
        /// direction, strictly closer than the radius, in the camp saved from the hit target, and a
        /// monster. For example, with a 90 degree cone, a target 50 degrees off forward is
        /// rejected.
        /// </summary>
        private bool splashTargetSelect(int idTarget)
        {
            PlayerDataBase targetData = Battle3DManager.getInstance().PlayerDataMgr.getPlayerData(idTarget);
            if (targetData == null || Battle3DManager.getInstance().BattlePlayerMgr == null || _firstPlayerCtrl == null) return false;
            Transform trfmTarget                = Battle3DManager.getInstance().BattlePlayerMgr.getPlayerTrfm(idTarget);
            if (trfmTarget == null) return false;

            Vector3 vecToTarget                 = trfmTarget.position - _firstPlayerCtrl.transform.position;
            Vector3 vecPlayerForward            = _firstPlayerCtrl.transform.forward;
            float   fAngle                      = Vector3.Angle(vecPlayerForward, vecToTarget);
            if (fAngle > this.effectiveAngle() / 2)
            {
                return false;
            }
            float fDist = Vector3.Distance(_firstPlayerCtrl.transform.position, trfmTarget.position);
            if (targetData.UserCamp == _eSelectCamp && targetData.PlayerType == EBattlePlayerType.eMonster && fDist < this.effectiveRadius())
            {
                return true;
            }
            return false;
        }

        public override void clear()
        {
            base.clear();
            _firstPlayerCtrl = null;
        }
    }

    /// <summary>
    /// Damage over time. Slot 1 is the value representation, slot 2 what a percentage is based on,
    /// slots 3 and 4 the per-tick value and its level increment, slot 5 the tick count, and slot 6
    /// the interval in milliseconds.
    /// </summary>
    public class SkillDOTState : SkillStateBase
    {
        /// <summary>
        /// Counts how many tick attempts have passed the interval check. Once it reaches dotCount,
        /// no more damage is dealt.
        /// </summary>
        private int _nDotDone = 0;

        public SkillDOTState(int uuidDynMagicEffect, int idStateType, int nLev) : base(uuidDynMagicEffect, idStateType, ESkillStateCode.eDOT, nLev)
        {
            
        }

        /// <summary>
        /// A floor of 2 means percentage. Every other value, including 1, means numeric.
        /// </summary>
        public ESkillStateValueRepresentationType getValueRepresentType()
        {
            ESkillStateValueRepresentationType eType = ESkillStateValueRepresentationType.eNumeric;
            switch(Mathf.FloorToInt(_fData1))
            {
                case 1: eType = ESkillStateValueRepresentationType.eNumeric;
                    break;
                case 2: eType = ESkillStateValueRepresentationType.ePercentage;
                    break;
            }
            return eType;
        }

        /// <summary>
        /// Floor 1 means the caster's max HP and 2 the target's max HP. Everything else, including
        /// 3, means the caster's attack.
        /// </summary>
        public EDOTValueDependOf getValueDependOf()
        {
            EDOTValueDependOf eType = EDOTValueDependOf.eSkillerAttack;
            switch(Mathf.FloorToInt(_fData2))
            {
                case 1: eType = EDOTValueDependOf.eSkillerBlood;
                    break;
                case 2: eType = EDOTValueDependOf.eTargetBlood;
                    break;
                case 3: eType = EDOTValueDependOf.eSkillerAttack;
                    break;
            }
            return eType;
        }

        public float dotValue()
        {
            return _fData3 + (_nLevel - 1) * _fData4;
        }

        public int dotCount()
        {
            return Mathf.FloorToInt(_fData5);
        }

        /// <summary>
        /// For example, 3 ticks every 1000 ms give (3 + 1) * 1 = 4 seconds.
        /// </summary>
        public override float effectiveTime()
        {
            return (_fData5+ 1) * dotTimeInterval();        // DOT表现持续时间要比伤害持续时间长，让没有操作技能的玩家能看到技能效果
        }

        public float dotTimeInterval()
        {
            return _fData6/ 1000f;
        }

        // 返回值：true 超时，将被销毁；false 没超时，正常执行刷新
        public override bool run(float fDelta)
        {
            base.run(fDelta);

            SkillDynamicMagicEffectObject theDynMagicEffect = Battle3DManager.getInstance().MagicEffectDataMgr.getDynMagicEffectObj(_uuidDynMagicEffect);
            if (theDynMagicEffect == null) return true;
            PlayerDataBase player = Battle3DManager.getInstance().PlayerDataMgr.getPlayerData(theDynMagicEffect.idPlayer);
            if (player == null || player.isDead()) return true;

            // Damage is dealt when the time since the last tick is larger than one interval, at
            // most dotCount() times.
            bool bTime2DealDot = (fDelta > dotTimeInterval()) && _nDotDone++ < dotCount();
            if (bTime2DealDot && _Targets != null)
            {
                for(int i = 0; i < _Targets.Count; ++i)
                {
                    int idTarget = _Targets[i];

                    float fDotValue = dotValue();
                    ESkillStateValueRepresentationType eValRepresentType = getValueRepresentType();
                    PlayerDataBase target = Battle3DManager.getInstance().PlayerDataMgr.getPlayerData(idTarget);
                    if (target == null || target.isDead()) continue;

                    if (eValRepresentType == ESkillStateValueRepresentationType.ePercentage)
                    {
                        // A percentage is turned into a fraction and multiplied by the chosen
                        // base. For example, 5% of a caster attack of 300 gives 15.
                        fDotValue = fDotValue / 100f;
                        EDOTValueDependOf eValDependOf = getValueDependOf();
                        if (eValDependOf == EDOTValueDependOf.eSkillerBlood)
                        {
                            float fMaxHp = player.getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_HP_MAX);
                            fDotValue *= fMaxHp;
                        }
                        else if (eValDependOf == EDOTValueDependOf.eTargetBlood)
                        {
                            float fTargetMaxHp = target.getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_HP_MAX);
                            fDotValue *= fTargetMaxHp;
                        }
                        else if (eValDependOf == EDOTValueDependOf.eSkillerAttack)
                        {
                            float fAttack = player.getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_ATK);
                            fDotValue *= fAttack;
                        }
                    }
                    
                    // Rounded up, then reduced by the target's own suck and immunity states, in
                    // that order, as for splash damage.
                    int    realDamage        = Mathf.CeilToInt(fDotValue);
                    realDamage               = (int)target.hurtSuck(ESkillDamageType.eState, realDamage);
                    realDamage               = (int)target.hurtImmunity(ESkillDamageType.eState, realDamage);

                    if (realDamage > 0)
                    {
                        BattleEventArgs skillargs          = BattleEventArgs.GetOne();
                        skillargs.iData1                      = theDynMagicEffect.idPlayer;
                        skillargs.iData2                      = idTarget;
                        skillargs.iData3                      = realDamage;
                        skillargs.iData4                      = _idSkill;
                        skillargs.bData1                      = false;
                        // bData2 is true here but false for splash hits, which tells the
                        // PLAYER_HURT handler the hit came from a DOT tick.
                        skillargs.bData2                      = true;
                        battleBaseDefine.BattleEventsManager.CallEvent(BattleEventID.PLAYER_HURT, skillargs, true);
                    }
                }


            }

            return bTime2DealDot;
        }
    }

    /// <summary>
    /// Changes one attribute of its first target, and optionally a linked attribute, while it
    /// lasts. It stores the exact amounts it applied so that clear can subtract them.
    /// </summary>
    public class SkillAttributeUpdateState : SkillStateBase
    {
        private int _idAttribute;
        /// <summary>
        /// Amount added to the main attribute by start. clear subtracts the same amount, whatever
        /// the attribute's value is by then.
        /// </summary>
        private float _fChangeValue = 0f;

        /// <summary>
        /// Set only by slot 6 text. When that text is absent or starts with 0, all of these stay 0.
        /// </summary>
        private int _idRelevantAttribute;
        private int _nRelevantDirection;// 相关属性与自身属性变化方向
        private float _fRelevantValue;
        private float _fRelevantChangeValue = 0f;

        public SkillAttributeUpdateState(int uuidDynMagicEffect, int idStateType, int nLev) : base(uuidDynMagicEffect, idStateType, ESkillStateCode.eAttrUpdate, nLev)
        {
            
        }

        /// <summary>
        /// Returns the raw slot 2 number. start maps it through AttributeMap.toAttributeID before
        /// using it, so this value and _idAttribute can differ.
        /// </summary>
        public int getAttribute()
        {
            return Mathf.FloorToInt(_fData2);
        }

        public int getRelevantAttribute()
        {
            return _idRelevantAttribute;
        }

        public override float effectiveTime()
        {
            // A duration of 0 in slot 1 is turned into 999999 seconds.
            if (Mathf.Approximately(_fData1, 0f))
            {
                return 999999f;
            }
            return _fData1 / 1000f;
        }

        public ESkillStateValueRepresentationType getValueRepresentType()
        {
            ESkillStateValueRepresentationType eType = ESkillStateValueRepresentationType.eNumeric;
            switch (Mathf.FloorToInt(_fData3))
            {
                case 1: eType = ESkillStateValueRepresentationType.eNumeric;
                    break;
                case 2: eType = ESkillStateValueRepresentationType.ePercentage;
                    break;
            }
            return eType;
        }

        public float attributeUpdateValue()
        {
            return _fData4 + (_nLevel - 1) * _fData5;
        }

        /// <summary>
        /// The same level-scaled value multiplied by the linked direction and fraction. start
        /// computes the linked amount differently.
        /// </summary>
        public float relevantAttrUpdataValue()
        {
            return attributeUpdateValue() * _nRelevantDirection * _fRelevantValue;
        }

        /// <summary>
        /// Parses the same as the base version for slots 1 to 3. Slots 4 and 5 are divided by 100,
        /// so "1000" is stored as 10. Slot 6 is handled separately and never sets _fData6.
        /// </summary>
        public override void setData(int nDataIdx, string strValue)
        {
            switch (nDataIdx)
            {
                case 1:
                    _strData1 = strValue;
                    setData(1, System.Convert.ToSingle(strValue));
                    break;
                case 2:
                    _strData2 = strValue;
                    setData(2, System.Convert.ToSingle(strValue));
                    break;
                case 3:
                    _strData3 = strValue;
                    setData(3, System.Convert.ToSingle(strValue));
                    break;
                case 4:
                    _strData4 = strValue;
                    setData(4, System.Convert.ToSingle(strValue) / 100f);   // int的值域不足，进行缩放
                    break;
                case 5:
                    _strData5 = strValue;           // 这个数值表示的值的大小会随技能等级而变化，每级相应调整案划定的幅度
                    setData(5, System.Convert.ToSingle(strValue) / 100f);
                    break;


                case 6:
                    _strData6 = strValue;
                    // Slot 6 is "attribute,percent". The sign of the attribute number gives the
                    // direction of the linked change. For example, "-12,50" gives direction -1,
                    // AttributeMap.toAttributeID(12), and a fraction of 0.5. A nonzero attribute
                    // with no second field throws.
                    string[] arr = strValue.Split(',');
                    int nRelevantAtrr = System.Convert.ToInt32(arr[0]);
                    if (nRelevantAtrr != 0)
                    {
                        if (nRelevantAtrr > 0)
                            _nRelevantDirection = 1;
                        else
                            _nRelevantDirection = -1;

                        _idRelevantAttribute = Mathf.Abs(nRelevantAtrr);
                        _idRelevantAttribute = AttributeMap.toAttributeID(_idRelevantAttribute);
                        _fRelevantValue = System.Convert.ToSingle(arr[1]) / 100f;
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns without applying anything if there is no target, the target is dead or missing,
        /// or it lacks the attribute. In that case _fChangeValue stays 0, so clear subtracts
        /// nothing from the main attribute.
        /// </summary>
        public override void start()
        {
            if (this._Targets.Count == 0) return;

            _idAttribute = Mathf.FloorToInt(_fData2);
            _idAttribute = AttributeMap.toAttributeID(_idAttribute);

            int targetID = this._Targets[0];
            PlayerDataBase target = Battle3DManager.getInstance().PlayerDataMgr.getPlayerData(targetID);
            if (target == null || target.isDead()) return;

            // 玩家对应属性不存在，增加保证
            if (target.checkAttribute(_idAttribute) == false)
            {
                return;
            }

            float fCurAttributeVal = target.getAttribute<float>(_idAttribute);
            // A zero current value divides as 1 in the speed ratio below, so it never divides by
            // zero; the new value is still 0 plus the change.
            float fDivisor = fCurAttributeVal;
            if (Mathf.Approximately(fCurAttributeVal, 0f))
            {
                fDivisor = 1f;
            }
            ESkillStateValueRepresentationType eValRepresentType = getValueRepresentType();
            // In numeric mode the linked change is direction times fraction and does not depend on
            // the main change.
            if (eValRepresentType == ESkillStateValueRepresentationType.eNumeric)
            {
                _fChangeValue = _fData4 + (_nLevel - 1) * _fData5;
                _fRelevantChangeValue = _nRelevantDirection * _fRelevantValue;
            }
            else
            {
                float fPercent = 1.0f;
                float fRelevantPercent = 1.0f;
                // In percentage mode, for example, a slot 4 of 10 (text "1000") on a value of 200
                // gives 20. A linked setting of -1 and 0.5 then gives -1 * 0.5 * 20 / 100 = -0.1.
                _fChangeValue = (_fData4 + (_nLevel - 1) * _fData5) * fCurAttributeVal / 100f * fPercent;
                _fRelevantChangeValue = _nRelevantDirection * _fRelevantValue * _fChangeValue / 100 * fRelevantPercent;
            }

            // 直接通过修改属性进行增减，不要通过EPA_BONUS_ATTACK_RESULT增减，因为eSkill的时间比它长
            target.setAttribute<float>(_idAttribute, fCurAttributeVal + _fChangeValue);

            // Ratio of new to old value. For example, 220 / 200 = 1.1 is passed to the speed
            // events.
            float fDelta = (fCurAttributeVal + _fChangeValue) / fDivisor;
            onAtkOrMoveSpeedChange(targetID, _idAttribute, fDelta);

            // Crit and dodge changes call setPseudoRandom on the target after the new value is
            // written.
            if (_idAttribute == (int)HeroData.HeroAttrType.HERO_ATTR_CRIT || _idAttribute == (int)HeroData.HeroAttrType.HERO_ATTR_DODGE)
            {
                target.setPseudoRandom();
            }

            // Checked even when no linked attribute was configured, in which case the id is 0.
            if (target.checkAttribute(_idRelevantAttribute))
            {
                float fCurRelevantAttrVal = target.getAttribute<float>(_idRelevantAttribute);
                float fRelevantDivisor = fCurRelevantAttrVal;
                if (Mathf.Approximately(fCurRelevantAttrVal, 0f))
                {
                    fRelevantDivisor = 1f;
                }
                target.setAttribute<float>(_idRelevantAttribute, fCurRelevantAttrVal + _fRelevantChangeValue);

                fDelta = (fCurRelevantAttrVal + _fRelevantChangeValue) / fRelevantDivisor;
                onAtkOrMoveSpeedChange(targetID, _idRelevantAttribute, fDelta);

                if (_idRelevantAttribute == (int)HeroData.HeroAttrType.HERO_ATTR_CRIT || _idRelevantAttribute == (int)HeroData.HeroAttrType.HERO_ATTR_DODGE)
                {
                    target.setPseudoRandom();
                }
            }
        }
        
        /// <summary>
        /// Subtracts the stored amounts instead of recomputing them. A dead or missing target keeps
        /// its changed values.
        /// </summary>
        public override void clear()
        {
            if (this._Targets.Count == 0) return;

            int targetID = this._Targets[0];
            PlayerDataBase target = Battle3DManager.getInstance().PlayerDataMgr.getPlayerData(targetID);

            if (target == null || target.isDead()) return;

            if (target.checkAttribute(_idAttribute))
            {
                float fCurAttributeVal = target.getAttribute<float>(_idAttribute);
                target.setAttribute<float>(_idAttribute, fCurAttributeVal - _fChangeValue);

                float fDelta = (fCurAttributeVal - _fChangeValue) / fCurAttributeVal;
                onAtkOrMoveSpeedChange(targetID, _idAttribute, fDelta);

                if (_idAttribute == (int)HeroData.HeroAttrType.HERO_ATTR_CRIT || _idAttribute == (int)HeroData.HeroAttrType.HERO_ATTR_DODGE)
                {
                    target.setPseudoRandom();
                }
            }

            if (target.checkAttribute(_idRelevantAttribute))
            {
                float fCurRelevantAttrVal = target.getAttribute<float>(_idRelevantAttribute);
                target.setAttribute<float>(_idRelevantAttribute, fCurRelevantAttrVal - _fRelevantChangeValue);

                float fDelta = (fCurRelevantAttrVal - _fRelevantChangeValue) / fCurRelevantAttrVal;
                onAtkOrMoveSpeedChange(targetID, _idRelevantAttribute, fDelta);

                if (_idRelevantAttribute == (int)HeroData.HeroAttrType.HERO_ATTR_CRIT || _idRelevantAttribute == (int)HeroData.HeroAttrType.HERO_ATTR_DODGE)
                {
                    target.setPseudoRandom();
                }
            }
        }

        /// <summary>
        /// Fires ATTACK_SPEED_UPDATE or MOVE_SPEED_UPDATE with the new-to-old ratio when the
        /// attribute is attack or move speed. Other attributes fire nothing.
        /// </summary>
        private void onAtkOrMoveSpeedChange(int idTarget, int idAttribute, float fDelta)
        {
            if (idAttribute == (int)HeroData.HeroAttrType.HERO_ATTR_ATTACK_SPEED)
            {
                BattleEventArgs skillargs= BattleEventArgs.GetOne();
                skillargs.iData1            = idTarget;
                skillargs.fData1            = fDelta;
                battleBaseDefine.BattleEventsManager.CallEvent(BattleEventID.ATTACK_SPEED_UPDATE, skillargs, false);
            }

            if (idAttribute == (int)HeroData.HeroAttrType.HERO_ATTR_MOVE_SPEED)
            {
                BattleEventArgs skillargs= BattleEventArgs.GetOne();
                skillargs.iData1            = idTarget;
                skillargs.fData1            = fDelta;
                battleBaseDefine.BattleEventsManager.CallEvent(BattleEventID.MOVE_SPEED_UPDATE, skillargs, false);
            }
        }
    }

    /// <summary>
    /// Holds parameters for a skill cooldown change: slot 1 is the amount in milliseconds, slot 2
    /// the representation, and slot 3 the skill id. Its duration is 0.
    /// </summary>
    public class SkillCDUpdateState : SkillStateBase
    {
        public SkillCDUpdateState(int uuidDynMagicEffect, int idStateType, int nLev) : base(uuidDynMagicEffect, idStateType, ESkillStateCode.eSkillCDUpdate, nLev)
        {

        }

        public float CDUpdateValue()
        {
            return _fData1 / 1000f;
        }

        public int getSkillID()
        {
            return Mathf.FloorToInt(_fData3);
        }

        public override float effectiveTime()
        {
            return 0f;
        }

        /// <summary>
        /// A floor of 2 means percentage. Any other value means numeric.
        /// </summary>
        public ESkillStateValueRepresentationType getValueRepresentType()
        {
            ESkillStateValueRepresentationType eType = ESkillStateValueRepresentationType.eNumeric;
            switch (Mathf.FloorToInt(_fData2))
            {
                case 1: eType = ESkillStateValueRepresentationType.eNumeric;
                    break;
                case 2: eType = ESkillStateValueRepresentationType.ePercentage;
                    break;
            }
            return eType;
        }
    }
}
