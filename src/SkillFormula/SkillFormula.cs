/*
 * Computes damage and heal amounts from trees of formula nodes that are bound to one Formula,
 * which holds per-hit copies of attacker and defender attributes. Formula.create builds nodes by
 * name and binds each one to itself, and the setter methods install node trees into factor slots.
 * For each hit, setParams reloads the subscribed attributes and sets the skill coefficient and the
 * elemental counter flags. Only then does it run the exec nodes of the counter and extra slots,
 * which may add bonuses to the copied attributes. The factor getters, damage and the heals then
 * read node values against those adjusted copies, so they must follow setParams, or the debug
 * sequence, for the same hit.
 */
using System.Collections.Generic;
using SLua;
using battleServer.player;
using battleServer.skill;
namespace SkillFormula
{
	[CustomLuaClass]
	public class Lookup : FormulaNodeBase
	{
		/// <summary>
		/// Parallel arrays with one entry per band: the inclusive minimum, the inclusive maximum
		/// and the per-unit rate of that band.
		/// </summary>
		private float[] _mins;
		private float[] _maxs;
		private float[] _rlts;
		/// <summary>
		/// Set to false when the parameter count is zero or not a multiple of three; value() then
		/// returns its input unchanged.
		/// </summary>
		private bool _valid = true;
		private List<float> _segs = new List<float>();

		public Lookup()
		{
		}

		/// <summary>
		/// Arguments come as flat triples of min, max and rate, so 1,10,2,11,20,3 gives two bands.
		/// Bands keep the given order, and the search in value() expects rising minimums.
		/// </summary>
		public override void setParams(object[] args)
		{
			if(args.Length == 0 || args.Length%3 != 0)
			{
				this._valid = false;
				return;
			}
			int nBands = args.Length / 3;
			int nBand = 0;
			this._mins = new float[nBands];
			this._maxs = new float[nBands];
			this._rlts = new float[nBands];
			for(int i = 0;
			i < args.Length;
			i += 3)
			{
				this._mins[nBand] = System.Convert.ToSingle(args[i]);
				this._maxs[nBand] = System.Convert.ToSingle(args[i + 1]);
				this._rlts[nBand] = System.Convert.ToSingle(args[i + 2]);
				nBand++;
			}
		}

		/// <summary>
		/// Sums a stepped rate over the input like a progressive scale. Every band below the one
		/// holding the input adds its full width times its rate, and the holding band adds only the
		/// part up to the input. Widths count both ends, which is why each term has +1.
		/// </summary>
		public override float value()
		{
			float fInput = base.CalcNodes[0].value();
			if(!this._valid)
			{
				return fInput;
			}
			int nBands = this._mins.Length;
			float fTotal = 0f;
			int nBand;
			// The search starts at 1 because a band is only counted in full once the input reaches
			// the next band's minimum. On exit, nBand-1 is the band holding the input.
			for(nBand = 1;
			nBand < nBands;
			nBand++)
			{
				if(fInput >= this._mins[nBand])
				{
					fTotal += (this._maxs[nBand - 1] - this._mins[nBand - 1] + 1f) * this._rlts[nBand - 1];
				}
				else
				{
					break;
				}
			}
			// With bands (1,10,2) and (11,20,3) and input 15, the loop adds (10-1+1)*2 = 20 and
			// stops at nBand 2, so this returns 20 + (15-11+1)*3 = 35. An input below the first
			// minimum is still priced at the first band's rate, and an input above the last
			// maximum keeps the last rate.
			return fTotal + (fInput - this._mins[nBand - 1] + 1f) * this._rlts[nBand - 1];
		}
	}

	[CustomLuaClass]
	public class GetProperty : FormulaNodeBase
	{
		/// <summary>
		/// A value of 0 reads the attacker copy; any other value reads the defender copy.
		/// </summary>
		private int _selector;
		/// <summary>
		/// Attribute type key; a type that is not in the copy reads as 0 through the Formula
		/// getters.
		/// </summary>
		private int _property;
		public GetProperty()
		{
		}
		/// <summary>
		/// Takes the selector and then the property when arguments are given. With no arguments
		/// both stay 0, which reads attacker attribute type 0.
		/// </summary>
		public override void setParams(object[] args)
		{
			if(args.Length > 0)
			{
				this._selector = System.Convert.ToInt32(args[0]);
				this._property = System.Convert.ToInt32(args[1]);
			}
		}
		public override float value()
		{
			if(this._selector == 0)
			{
				return this.formula.getAttackerAttr(this._property);
			}
			return this.formula.getDefenderAttr(this._property);
		}
	}

	[CustomLuaClass]
	public class AtkCounterDef : FormulaNodeBase
	{
		private bool _valid = true;
		/// <summary>
		/// Attribute type and bonus pairs, built from flat argument pairs.
		/// </summary>
		private List<KeyValuePair<int, float>> _kvs = new List<KeyValuePair<int, float>>();

		/// <summary>
		/// Passes ENodeType.exec to the base, unlike the value nodes here, which use the default
		/// base constructor.
		/// </summary>
		public AtkCounterDef() : base(ENodeType.exec)
		{
		}

		public override void setParams(object[] args)
		{
			if(args.Length == 0 || args.Length%2 != 0)
			{
				this._valid = false;
				return;
			}
			for(int i = 0;
			i < args.Length;
			i += 2)
			{
				this._kvs.Add(new KeyValuePair<int, float>(System.Convert.ToInt32(args[i]), System.Convert.ToSingle(args[i + 1])));
			}
		}

		/// <summary>
		/// Runs only when propertyCounter found that the attacker's element counters the
		/// defender's. Each bonus is added to the current copy, so ATK 100 with the pair (ATK, 20)
		/// becomes 120. A type missing from the copy is skipped, because updateAttackerAttr only
		/// overwrites existing keys. setParams rebuilds the copy for every hit, so bonuses do not
		/// pile up across hits.
		/// </summary>
		public override void execute()
		{
			if(!this._valid)
			{
				return;
			}
			if(this.formula.isAtkCounterDef())
			{
				for(int i = 0;
				i < this._kvs.Count;
				i++)
				{
					KeyValuePair<int, float> bonus = this._kvs[i];
					float value = this.formula.getAttackerAttr(bonus.Key) + bonus.Value;
					this.formula.updateAttackerAttr(bonus.Key, value);
				}
			}
		}
	}

	[CustomLuaClass]
	public class DefCounterAtk : FormulaNodeBase
	{
		private bool _valid = true;
		private List<KeyValuePair<int, float>> _kvs = new List<KeyValuePair<int, float>>();

		public DefCounterAtk() : base(ENodeType.exec)
		{
		}

		public override void setParams(object[] args)
		{
			if(args.Length == 0 || args.Length%2 != 0)
			{
				this._valid = false;
				return;
			}
			for(int i = 0;
			i < args.Length;
			i += 2)
			{
				this._kvs.Add(new KeyValuePair<int, float>(System.Convert.ToInt32(args[i]), System.Convert.ToSingle(args[i + 1])));
			}
		}

		/// <summary>
		/// Mirrors AtkCounterDef.execute on the defender copy, and runs only when the defender's
		/// element counters the attacker's.
		/// </summary>
		public override void execute()
		{
			if(!this._valid)
			{
				return;
			}
			if(this.formula.isDefCounterAtk())
			{
				for(int i = 0;
				i < this._kvs.Count;
				i++)
				{
					KeyValuePair<int, float> bonus = this._kvs[i];
					float value = this.formula.getDefenderAttr(bonus.Key) + bonus.Value;
					this.formula.updateDefenderAttr(bonus.Key, value);
				}
			}
		}
	}

	/// <summary>
	/// Adds no behaviour of its own; everything comes from FormulaNodeBase.
	/// </summary>
	[CustomLuaClass]
	public class Sequence : FormulaNodeBase
	{
		public Sequence()
		{
		}
	}

	[CustomLuaClass]
	public class RootNode : FormulaNodeBase
	{
		public RootNode()
		{
		}

		/// <summary>
		/// Returns the first child's value, or 0 when the root has no children; any further
		/// children are not evaluated here.
		/// </summary>
		public override float value()
		{
			if(base.CalcNodes.Length > 0)
			{
				return base.CalcNodes[0].value();
			}
			return 0f;
		}
	}

	[CustomLuaClass]
	public class Formula
	{
		/// <summary>
		/// Attribute types copied from both heroes on each setParams. Each type may be subscribed
		/// only once, because the copies are filled with Dictionary.Add, which throws on a repeated
		/// key.
		/// </summary>
		private List<int> _subscribedAttrTypes = new List<int>();
		/// <summary>
		/// Per-hit copies of attribute values that the nodes read and change; changing them does
		/// not touch the hero data.
		/// </summary>
		private Dictionary<int, float> _attakcerAttrs = new Dictionary<int, float>();
		private Dictionary<int, float> _defenderAttrs = new Dictionary<int, float>();
		private FormulaNodeBase _counterFactor;
		private FormulaNodeBase _hitChanceFactor;
		private FormulaNodeBase _defenceFactor;
		private FormulaNodeBase _critFactor;
		private FormulaNodeBase _finalTouchFactor;
		private FormulaNodeBase _extraFactor0;
		private FormulaNodeBase _extraFactor1;
		/// <summary>
		/// SkillLev, SkillCoefficient and SkillGrowupValue are always set together, by setParams or
		/// debugSetSkillCofficent.
		/// </summary>
		protected float SkillLev = 1f;
		protected float SkillCoefficient;
		protected float SkillGrowupValue;
		private bool _atkCounterDef;
		private bool _defCounterAtk;
		public Formula()
		{
			this.subscribeAttr((int)HeroData.HeroAttrType.HERO_ATTR_HP_MAX);
			this.subscribeAttr((int)HeroData.HeroAttrType.HERO_ATTR_ATK);
			this.subscribeAttr((int)HeroData.HeroAttrType.HERO_ATTR_DEF);
			this.subscribeAttr((int)HeroData.HeroAttrType.HERO_ATTR_CRIT);
			this.subscribeAttr((int)HeroData.HeroAttrType.HERO_ATTR_CRIT_RES);
			this.subscribeAttr((int)HeroData.HeroAttrType.HERO_ATTR_RATING);
			this.subscribeAttr((int)HeroData.HeroAttrType.HERO_ATTR_DODGE);
			this.subscribeAttr((int)HeroData.HeroAttrType.HERO_ATTR_DEF_ADDITION);
			this.subscribeAttr((int)HeroData.HeroAttrType.HERO_ATTR_CRIT_ADDITION);
			this.subscribeAttr((int)HeroData.HeroAttrType.HERO_ATTR_CRIT_RES_ADDITION);
			this.subscribeAttr((int)HeroData.HeroAttrType.HERO_ATTR_RATING_ADDITION);
			this.subscribeAttr((int)HeroData.HeroAttrType.HERO_ATTR_DODGE_ADDITION);
			this.subscribeAttr((int)HeroData.HeroAttrType.HERO_ATTR_ARMOR_PENETRATION);
			this.subscribeAttr((int)HeroData.HeroAttrType.HERO_ATTR_CRIT_HURT_ADDITION);
			this.subscribeAttr((int)HeroData.HeroAttrType.HERO_ATTR_HURT_ADDITION);
			this.subscribeAttr((int)HeroData.HeroAttrType.HERO_ATTR_HURT_REDUCTION);
		}

		/// <summary>
		/// Builds a new node for a known name and binds it to this formula so that it can read the
		/// copies; an unknown name returns null and nothing is bound.
		/// </summary>
		public FormulaNodeBase create(string name)
		{
			FormulaNodeBase formulaNodeBase = null;
			switch(name)
			{
				case "RootNode":
				{
					formulaNodeBase = new RootNode();
					break;
				}
				case "Add":
				{
					formulaNodeBase = new Add();
					break;
				}
				case "Subtract":
				{
					formulaNodeBase = new Subtract();
					break;
				}
				case "Multiply":
				{
					formulaNodeBase = new Multiply();
					break;
				}
				case "Divide":
				{
					formulaNodeBase = new Divide();
					break;
				}
				case "If":
				{
					formulaNodeBase = new If();
					break;
				}
				case "Abs":
				{
					formulaNodeBase = new Abs();
					break;
				}
				case "Floor":
				{
					formulaNodeBase = new Floor();
					break;
				}
				case "Ceil":
				{
					formulaNodeBase = new Ceil();
					break;
				}
				case "Random01":
				{
					formulaNodeBase = new Random01();
					break;
				}
				case "RandomInt":
				{
					formulaNodeBase = new RandomInt();
					break;
				}
				case "Clamp":
				{
					formulaNodeBase = new Clamp();
					break;
				}
				case "Value":
				{
					formulaNodeBase = new Value();
					break;
				}
				case "Lookup":
				{
					formulaNodeBase = new Lookup();
					break;
				}
				case "GetProperty":
				{
					formulaNodeBase = new GetProperty();
					break;
				}
				case "Sequence":
				{
					formulaNodeBase = new Sequence();
					break;
				}
				case "AtkCounterDef":
				{
					formulaNodeBase = new AtkCounterDef();
					break;
				}
				case "DefCounterAtk":
				{
					formulaNodeBase = new DefCounterAtk();
					break;
				}
			}
			if(formulaNodeBase != null)
			{
				formulaNodeBase.setFormula(this);
			}
			return formulaNodeBase;
		}

		public void setParams(int idPlayer, int idTarget, HurtData data)
		{
			this._attakcerAttrs.Clear();
			this._defenderAttrs.Clear();
			Battle3DManager smgr = Utils.Singleton<Battle3DManager>.getInstance();
			PlayerDataBase playerData = smgr.PlayerDataMgr.getPlayerData(idPlayer);
			PlayerDataBase targetData = smgr.PlayerDataMgr.getPlayerData(idTarget);
			SkillDynamicObject skillDynObj = smgr.SkillDynDataMgr.getSkillDynObj(data.uuidSkill);
			// If player, target or skill data is missing, both copies stay empty, and the
			// coefficient and counter flags keep their values from the previous hit.
			if(playerData == null || targetData == null || skillDynObj == null)
			{
				return;
			}

			for(int i = 0;
			i < this._subscribedAttrTypes.Count;
			i++)
			{
				int key = this._subscribedAttrTypes[i];
				float attackerValue = playerData.getAttribute<float>(key);
				float defenderValue = targetData.getAttribute<float>(key);
				this._attakcerAttrs.Add(key, attackerValue);
				this._defenderAttrs.Add(key, defenderValue);
			}
			//技能成长系数
			this.SkillGrowupValue = data.fLevGrowupValue;
			this.SkillLev = data.nLev;
			// With fCoefficient 1.2, growth 0.1 and level 3, the coefficient is 1.2 + 0.1*2 = 1.4;
			// at level 1 it is just fCoefficient.
			this.SkillCoefficient = data.fCoefficient + data.fLevGrowupValue * (data.nLev - 1f);
			// The counter flags must be set before the exec slots run, because AtkCounterDef and
			// DefCounterAtk read them.
			this.propertyCounter(playerData,targetData);
			this.execNode(this._counterFactor);
			this.execNode(this._extraFactor0);
			this.execNode(this._extraFactor1);
		}

		private void propertyCounter(PlayerDataBase objPlayer, PlayerDataBase objTarget)
		{
			// Both flags are cleared first, so the same element, or any pairing outside fire,
			// water and wind, sets neither flag. Fire beats wind, water beats fire and wind beats
			// water; the reverse pairing sets the defender flag.
			this._atkCounterDef = (this._defCounterAtk=false);
			if(objPlayer.ElementType == EHeroElementType.eFire)
			{
				if(objTarget.ElementType == EHeroElementType.eWind)
				{
					this._atkCounterDef = true;
				}
				else if(objTarget.ElementType == EHeroElementType.eWater)
				{
					this._defCounterAtk = true;
				}
			}
			else if(objPlayer.ElementType == EHeroElementType.eWater)
			{
				if(objTarget.ElementType == EHeroElementType.eFire)
				{
					this._atkCounterDef = true;
				}
				else if(objTarget.ElementType == EHeroElementType.eWind)
				{
					this._defCounterAtk = true;
				}
			}
			else if(objPlayer.ElementType == EHeroElementType.eWind)
			{
				if(objTarget.ElementType == EHeroElementType.eWater)
				{
					this._atkCounterDef = true;
				}
				else if(objTarget.ElementType == EHeroElementType.eFire)
				{
					this._defCounterAtk = true;
				}
			}
		}

		/// <summary>
		/// Skips empty slots and nodes whose haveExecNodes returns false.
		/// </summary>
		private void execNode(FormulaNodeBase node)
		{
			if(node == null)
			{
				return;
			}
			if(node.haveExecNodes())
			{
				node.execute();
			}
		}

		public void subscribeAttr(int attrType)
		{
			this._subscribedAttrTypes.Add(attrType);
		}

		public void setCounterFactor(FormulaNodeBase node)
		{
			this._counterFactor = node;
		}

		public void setHitChanceFactor(FormulaNodeBase node)
		{
			this._hitChanceFactor = node;
		}

		public void setDefenceFactor(FormulaNodeBase node)
		{
			this._defenceFactor = node;
		}

		public void setCritFactor(FormulaNodeBase node)
		{
			this._critFactor = node;
		}

		public void setFinalTouchFactor(FormulaNodeBase node)
		{
			this._finalTouchFactor = node;
		}

		public void setExtraFactor(FormulaNodeBase extra0 = null, FormulaNodeBase extra1 = null)
		{
			this._extraFactor0 = extra0;
			this._extraFactor1 = extra1;
		}

		public float getAttackerAttr(int attrType)
		{
			float result = 0f;
			this._attakcerAttrs.TryGetValue(attrType, out result);
			return result;
		}

		public bool updateAttackerAttr(int attrType, float value)
		{
			if(this._attakcerAttrs.ContainsKey(attrType))
			{
				this._attakcerAttrs[attrType] = value;
				return true;
			}
			return false;
		}

		public float getDefenderAttr(int attrType)
		{
			float result = 0f;
			this._defenderAttrs.TryGetValue(attrType, out result);
			return result;
		}

		public bool updateDefenderAttr(int attrType, float value)
		{
			if(this._defenderAttrs.ContainsKey(attrType))
			{
				this._defenderAttrs[attrType] = value;
				return true;
			}
			return false;
		}

		public bool isAtkCounterDef()
		{
			return this._atkCounterDef;
		}

		public bool isDefCounterAtk()
		{
			return this._defCounterAtk;
		}

		/// <summary>
		/// An unset factor slot returns 1, so it leaves a product unchanged.
		/// </summary>
		public float hitChanceFactor()
		{
			if(this._hitChanceFactor == null)
			{
				return 1f;
			}
			return this._hitChanceFactor.value();
		}

		public float defenceFactor()
		{
			if(this._defenceFactor == null)
			{
				return 1f;
			}
			return this._defenceFactor.value();
		}

		public float critFactor()
		{
			if(this._critFactor == null)
			{
				return 1f;
			}
			return this._critFactor.value();
		}

		public float finalTouch()
		{
			if(this._finalTouchFactor == null)
			{
				return 1f;
			}
			return this._finalTouchFactor.value();
		}

		/// <summary>
		/// Multiplies attacker ATK, factor and SkillCoefficient, then each extra slot that has calc
		/// nodes, and truncates toward zero. ATK 100, factor 0.8, coefficient 1.4 and no extras
		/// give 112.
		/// </summary>
		public int damage(float factor)
		{
			double value = (double)this.getAttackerAttr((int)HeroData.HeroAttrType.HERO_ATTR_ATK) * factor * this.SkillCoefficient;
			if(this._extraFactor0 != null && this._extraFactor0.haveCalcNodes())
			{
				value *= this._extraFactor0.value();
			}
			if(this._extraFactor1 != null && this._extraFactor1.haveCalcNodes())
			{
				value *= this._extraFactor1.value();
			}
			return (int)value;
		}

		/// <summary>
		/// Heals come back as negative amounts: ATK 100, coefficient 1.4 and factor 0.5 give -70.
		/// The value is truncated before it is negated.
		/// </summary>
		public int heal1(float factor)
		{
			return -(int)((double)this.getAttackerAttr((int)HeroData.HeroAttrType.HERO_ATTR_ATK) * this.SkillCoefficient * factor);
		}

		public int heal2()
		{
			// Uses the defender's max HP instead of attacker ATK, and applies no factor.
			return -(int)((double)this.getDefenderAttr((int)HeroData.HeroAttrType.HERO_ATTR_HP_MAX) * this.SkillCoefficient);
		}

		/// <summary>
		/// Debug order is START_DEBUG_DATA, then the debugSet methods, then END_DEBUG_DATA, which
		/// runs the same exec slots as setParams. Setting the same attribute twice in between
		/// throws, because entries are added rather than overwritten.
		/// </summary>
		public void START_DEBUG_DATA()
		{
			this._attakcerAttrs.Clear();
			this._defenderAttrs.Clear();
		}

		public void END_DEBUG_DATA()
		{
			this.execNode(this._counterFactor);
			this.execNode(this._extraFactor0);
			this.execNode(this._extraFactor1);
		}

		/// <summary>
		/// Attribute types that are not subscribed are ignored.
		/// </summary>
		public void debugSetAttackerParams(int attrType, float value)
		{
			if(this._subscribedAttrTypes.Contains(attrType))
			{
				this._attakcerAttrs.Add(attrType, value);
			}
		}

		public void debugSetDefenderParams(int attrType, float value)
		{
			if(this._subscribedAttrTypes.Contains(attrType))
			{
				this._defenderAttrs.Add(attrType, value);
			}
		}

		public void debugSetSkillCofficent(float fCoefficient, float fLevGrowupValue, int nLev)
		{
			this.SkillGrowupValue = fLevGrowupValue;
			this.SkillLev = nLev;
			this.SkillCoefficient = fCoefficient + fLevGrowupValue * (nLev - 1f);
		}

		/// <summary>
		/// A value of 0 clears both flags, 1 sets only the attacker flag, and any other value sets
		/// only the defender flag.
		/// </summary>
		public void debugSetCounterType(int counterType)
		{
			if(counterType == 0)
			{
				this._atkCounterDef = (this._defCounterAtk=false);
			}
			else if(counterType == 1)
			{
				this._atkCounterDef = true;
				this._defCounterAtk = false;
			}
			else
			{
				this._atkCounterDef = false;
				this._defCounterAtk = true;
			}
		}
	}
}
