using System.Collections.Generic;
using SLua;
namespace SkillFormula
{
	/// <summary>
	/// A node of a skill formula tree. A node is either a calc node (value() gives a number from
	/// its calc children and params) or an exec node (execute() changes the formula's attribute
	/// snapshot). The Lua script ___set_skill_formula___ builds trees with Formula.create and
	/// addNode.
	/// </summary>
	[CustomLuaClass]
	public class FormulaNodeBase
	{
		private ENodeType _type;
		private List<FormulaNodeBase> _calcNodes = new List<FormulaNodeBase>();
		private List<FormulaNodeBase> _execNodes = new List<FormulaNodeBase>();
		private FormulaNodeBase[] _calcArray = new FormulaNodeBase[0];
		protected Formula formula;

		public FormulaNodeBase(ENodeType type = ENodeType.calc)
		{
			_type = type;
		}

		public FormulaNodeBase[] CalcNodes { get { return _calcArray; } }

		public void setFormula(Formula f) { formula = f; }

		/// <summary>Adds a child: calc nodes feed value(), exec nodes run in execute(), in the order added.</summary>
		public FormulaNodeBase addNode(FormulaNodeBase node)
		{
			if (node._type == ENodeType.exec)
				_execNodes.Add(node);
			else
			{
				_calcNodes.Add(node);
				_calcArray = _calcNodes.ToArray();
			}
			return this;
		}

		public bool haveExecNodes() { return _execNodes.Count > 0; }

		public bool haveCalcNodes() { return _calcNodes.Count > 0; }

		public virtual void setParams(object[] args) { }

		public virtual float value() { return 0f; }

		public virtual void execute()
		{
			for (int i = 0; i < _execNodes.Count; i++)
				_execNodes[i].execute();
		}

		protected float child(int i) { return _calcArray[i].value(); }
	}

	/// <summary>The sum of the calc children.</summary>
	[CustomLuaClass]
	public class Add : FormulaNodeBase
	{
		public override float value()
		{
			float v = 0f;
			for (int i = 0; i < CalcNodes.Length; i++) v += child(i);
			return v;
		}
	}

	/// <summary>The first child less every other.</summary>
	[CustomLuaClass]
	public class Subtract : FormulaNodeBase
	{
		public override float value()
		{
			float v = child(0);
			for (int i = 1; i < CalcNodes.Length; i++) v -= child(i);
			return v;
		}
	}

	[CustomLuaClass]
	public class Multiply : FormulaNodeBase
	{
		public override float value()
		{
			float v = 1f;
			for (int i = 0; i < CalcNodes.Length; i++) v *= child(i);
			return v;
		}
	}

	/// <summary>The first child divided by every other.</summary>
	[CustomLuaClass]
	public class Divide : FormulaNodeBase
	{
		public override float value()
		{
			float v = child(0);
			for (int i = 1; i < CalcNodes.Length; i++) v /= child(i);
			return v;
		}
	}

	/// <summary>Children (condition, then, else): the second when the first is not 0, else the third.</summary>
	[CustomLuaClass]
	public class If : FormulaNodeBase
	{
		public override float value()
		{
			return child(0) != 0f ? child(1) : child(2);
		}
	}

	[CustomLuaClass]
	public class Abs : FormulaNodeBase
	{
		public override float value() { return UnityEngine.Mathf.Abs(child(0)); }
	}

	[CustomLuaClass]
	public class Floor : FormulaNodeBase
	{
		public override float value() { return UnityEngine.Mathf.Floor(child(0)); }
	}

	[CustomLuaClass]
	public class Ceil : FormulaNodeBase
	{
		public override float value() { return UnityEngine.Mathf.Ceil(child(0)); }
	}

	/// <summary>A random number in [0, 1).</summary>
	[CustomLuaClass]
	public class Random01 : FormulaNodeBase
	{
		public override float value() { return UnityEngine.Random.Range(0f, 1f); }
	}

	/// <summary>A random whole number from params (min, max), both included.</summary>
	[CustomLuaClass]
	public class RandomInt : FormulaNodeBase
	{
		private int _min;
		private int _max;
		public override void setParams(object[] args)
		{
			_min = System.Convert.ToInt32(args[0]);
			_max = System.Convert.ToInt32(args[1]);
		}
		public override float value() { return UnityEngine.Random.Range(_min, _max + 1); }
	}

	/// <summary>The first child held within params (min, max).</summary>
	[CustomLuaClass]
	public class Clamp : FormulaNodeBase
	{
		private float _min;
		private float _max;
		public override void setParams(object[] args)
		{
			_min = System.Convert.ToSingle(args[0]);
			_max = System.Convert.ToSingle(args[1]);
		}
		public override float value() { return UnityEngine.Mathf.Clamp(child(0), _min, _max); }
	}

	/// <summary>A constant, from params (value).</summary>
	[CustomLuaClass]
	public class Value : FormulaNodeBase
	{
		private float _value;
		public override void setParams(object[] args) { _value = System.Convert.ToSingle(args[0]); }
		public override float value() { return _value; }
	}
}
