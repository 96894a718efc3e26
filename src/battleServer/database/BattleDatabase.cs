/*
 * Loads skill and magic-effect definitions from the config manager into tables keyed by integer
 * id, and describes skill areas for hit tests. SkillBaseData and MagicEffectData each walk their
 * config dictionary in initialize. They convert string keys to ints, parse cast_area_param into a
 * SkillAreaRule and copy the other fields, with unit scaling, into SkillDataItem or
 * MagicEffectDataItem. Lookups return null for unknown ids, and initialize must run before any
 * lookup or reload. SkillAreaRule reads its three numbers according to its shape, and AttributeMap
 * turns config attribute ids into hero attribute types.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace battleServer.database
{
	/// <summary>
	/// Config row for one magic effect; the six data strings are stored unparsed.
	/// </summary>
	public class MagicEffectDataItem
	{
		public int idMagicEffect;
		public int idStateType;
		public SkillAreaRule objRange;
		public ETargetSelectType eTargetType;
		public int eAIPriorityTarget;
		public battleBaseDefine.ESkillStage eEffectStage = battleBaseDefine.ESkillStage.eEnd;
		public EMagicEffectType eMagicType;
		public int nMaxTargets;
		public int nHurtCalculateType;
		public float fHurtCoefficient;
		public int nHurtCount;
		/// <summary>
		/// Defaults to 100 and is replaced by status_pro on load.
		/// </summary>
		public int nProbablity = 100;
		public float fBaseHurt;
		public float fHurtAdd;
		/// <summary>
		/// Backing store for data1 to data6 at indexes 0 to 5; it always has six slots, created in
		/// the constructor.
		/// </summary>
		private string[] arrData;
		public string data1
		{
			get
			{
				return this.arrData[0];
			}
			set
			{
				this.arrData[0] = value;
			}
		}

		public string data2
		{
			get
			{
				return this.arrData[1];
			}
			set
			{
				this.arrData[1] = value;
			}
		}

		public string data3
		{
			get
			{
				return this.arrData[2];
			}
			set
			{
				this.arrData[2] = value;
			}
		}

		public string data4
		{
			get
			{
				return this.arrData[3];
			}
			set
			{
				this.arrData[3] = value;
			}
		}

		public string data5
		{
			get
			{
				return this.arrData[4];
			}
			set
			{
				this.arrData[4] = value;
			}
		}

		public string data6
		{
			get
			{
				return this.arrData[5];
			}
			set
			{
				this.arrData[5] = value;
			}
		}

		public MagicEffectDataItem()
		{
			this.arrData = new string[6];
		}
	}

	/// <summary>
	/// 技能基础数据
	/// </summary>
	public class SkillBaseData
	{
		//字典
		private Dictionary<int,SkillDataItem> _dictData;

		public SkillBaseData()
		{
		}

		/// <summary>
		/// Builds a fresh table on every call, so entries from an earlier call are dropped. Keys
		/// that convert to the same int, such as "7" and "07", keep only the first entry the
		/// enumerator yields.
		/// </summary>
		public void initialize()
		{
			this._dictData = new Dictionary<int, SkillDataItem>();
			SkillBaseConfig skillBaseConfig = Utils.Singleton<ConfigDataMgr>.getInstance().GetData(ConfigDataType.SkillBaseDataConfig) as SkillBaseConfig;
			if(skillBaseConfig != null)
			{
				Dictionary<string,SkillBaseConfigItem>.Enumerator enumerator=skillBaseConfig.ConfigDataDic.GetEnumerator();
				using(enumerator)
				{
					while(enumerator.MoveNext())
					{
						KeyValuePair<string,SkillBaseConfigItem> entry = enumerator.Current;
						SkillBaseConfigItem cfgItem = entry.Value;
						int idSkillType = System.Convert.ToInt32(entry.Key);
						if(this._dictData.ContainsKey(idSkillType))
						{
							continue;
						}
						SkillDataItem skillDataItem = new SkillDataItem();
						skillDataItem.idSkillType = idSkillType;
						int nAreaType = cfgItem.cast_area_type;

						string strAreaParam = cfgItem.cast_area_param;
						string[] arrAreaParam = strAreaParam.Split(new char[]
						{
							','
						});
						// Exactly three comma-separated numbers are required here. Any other count
						// gives a zero-sized area that keeps its area type and logs an error, and
						// a part that is not a number throws from Convert.ToSingle.
						if(arrAreaParam != null && arrAreaParam.Length == 3)
						{
							skillDataItem.objRange = new SkillAreaRule(nAreaType, System.Convert.ToSingle(arrAreaParam[0]), System.Convert.ToSingle(arrAreaParam[1]), System.Convert.ToSingle(arrAreaParam[2]));
						}
						else
						{
							skillDataItem.objRange = new SkillAreaRule(nAreaType, 0f, 0f, 0f);
							Debug.LogError(entry.Key + "技能配置错误：cast_area_param=" + strAreaParam);
						}
						skillDataItem.eStartTargetType = (ETargetSelectType)cfgItem.goal;
						skillDataItem.iGoalNeed = cfgItem.goal_need;
						skillDataItem.eTargetScopeType = (ESKillTargetScopeType)System.Convert.ToInt32(cfgItem.scope);
						skillDataItem.eColliderAreaActionType = (EColliderAreaAction)System.Convert.ToInt32(cfgItem.area_action_type);
						// area_action_time, cooling and conjure_time are divided by 1000, so 1500
						// becomes 1.5; delay and action are copied without scaling.
						skillDataItem.fColliderAreaActionTime = System.Convert.ToInt32(cfgItem.area_action_time) / 1000f;
						skillDataItem.eCastType = (ESkillCastType)cfgItem.trigger_type;
						skillDataItem.fCDTime = cfgItem.cooling / 1000f;
						skillDataItem.nHPRequest = cfgItem.hp_need;
						skillDataItem.fSingTime = cfgItem.delay;
						skillDataItem.fSkillAnimTime = cfgItem.action;
						skillDataItem.eIgnoreMagicImmunityType = ESkillIgnoreImmunityType.eNone;
						skillDataItem.bEffectOrder = false;
						// Effect ids in config order, effect_1 to effect_6.
						skillDataItem.arrMagicEffect = new int[]
						{
							cfgItem.effect_1,
							cfgItem.effect_2,
							cfgItem.effect_3,
							cfgItem.effect_4,
							cfgItem.effect_5,
							cfgItem.effect_6
						};
						// A move value of 0 makes moving interrupt the cast; any other value does
						// not.
						skillDataItem.bMoveInterruptCast = (cfgItem.move == 0);
						skillDataItem.idSkillTypeExtra = cfgItem.add_skill;
						skillDataItem.nSkillExtraProbability = cfgItem.skill_pro;
						// moment is split on commas into stage tokens that SkillStageInfo checks.
						skillDataItem.objStageInfo = new SkillStageInfo(cfgItem.moment);

						skillDataItem.fCastTime = System.Convert.ToInt32(cfgItem.conjure_time) / 1000f;
						skillDataItem.eInterruptedType = (ESkillInterruptedType)cfgItem.stop;
						this._dictData[skillDataItem.idSkillType] = skillDataItem;
					}
				}
			}
		}

		/// <summary>
		/// Returns null for an id that was not loaded.
		/// </summary>
		public SkillDataItem geSkillDataByTypeID(int idSkillType)
		{
			if(this._dictData.ContainsKey(idSkillType))
			{
				return this._dictData[idSkillType];
			}
			return null;
		}

		/// <summary>
		/// Needs initialize to have run first, because Clear is called on the existing table.
		/// </summary>
		public void reload()
		{
			this._dictData.Clear();
			this.initialize();
		}
	}

	/// <summary>
	/// 魔法效果基础数据
	/// </summary>
	public class MagicEffectData
	{
		//魔法效果数据字典
		private Dictionary<int,MagicEffectDataItem> _dictData;

		public MagicEffectData()
		{
		}

		/// <summary>
		/// Follows the same loading rules as SkillBaseData.initialize, except for the area check
		/// below.
		/// </summary>
		public void initialize()
		{
			this._dictData = new Dictionary<int, MagicEffectDataItem>();
			MagicConfig magicConfig = Utils.Singleton<ConfigDataMgr>.getInstance().GetData(ConfigDataType.MagicEffectBaseDataConfig) as MagicConfig;
			if(magicConfig != null)
			{
				Dictionary<string,MagicConfigItem>.Enumerator enumerator=magicConfig.ConfigDataDic.GetEnumerator();
				using(enumerator)
				{
					while(enumerator.MoveNext())
					{
						KeyValuePair<string,MagicConfigItem> entry = enumerator.Current;
						MagicConfigItem cfgItem = entry.Value;
						int idMagicEffect = System.Convert.ToInt32(entry.Key);
						if(this._dictData.ContainsKey(idMagicEffect))
						{
							continue;
						}
						MagicEffectDataItem magicEffectDataItem = new MagicEffectDataItem();
						magicEffectDataItem.idMagicEffect = idMagicEffect;
						magicEffectDataItem.idStateType = cfgItem.status_id;
						int nAreaType = cfgItem.cast_area_type;
						string strAreaParam = cfgItem.cast_area_param;
						string[] arrAreaParam = strAreaParam.Split(new char[]
						{
							','
						});
						// A cast_area_param with fewer than three parts zeroes the range and logs
						// an error, so the effect still loads.
						if(arrAreaParam != null && arrAreaParam.Length >= 3)
						{
							magicEffectDataItem.objRange = new SkillAreaRule(nAreaType, System.Convert.ToSingle(arrAreaParam[0]), System.Convert.ToSingle(arrAreaParam[1]), System.Convert.ToSingle(arrAreaParam[2]));
						}
						else
						{
							magicEffectDataItem.objRange = new SkillAreaRule(nAreaType, 0f, 0f, 0f);
							Debug.LogError(entry.Key + "cast_area_param=" + strAreaParam);
						}
						magicEffectDataItem.eTargetType = (ETargetSelectType)cfgItem.goal;
						// eAIPriorityTarget is not read from config and is always 0.
						magicEffectDataItem.eAIPriorityTarget = 0;
						magicEffectDataItem.eEffectStage = (battleBaseDefine.ESkillStage)cfgItem.stage;
						magicEffectDataItem.eMagicType = (EMagicEffectType)cfgItem.hurt_type;
						magicEffectDataItem.nMaxTargets = cfgItem.goal_num;
						magicEffectDataItem.nHurtCalculateType = cfgItem.calculate_type;
						magicEffectDataItem.fHurtCoefficient = cfgItem.hurt_skill;
						magicEffectDataItem.nHurtCount = cfgItem.hurt_num;
						magicEffectDataItem.fBaseHurt = cfgItem.hurt_base;
						magicEffectDataItem.fHurtAdd = cfgItem.hurt_add;
						magicEffectDataItem.nProbablity = cfgItem.status_pro;
						magicEffectDataItem.data1 = cfgItem.data_1;
						magicEffectDataItem.data2 = cfgItem.data_2;
						magicEffectDataItem.data3 = cfgItem.data_3;
						magicEffectDataItem.data4 = cfgItem.data_4;
						magicEffectDataItem.data5 = cfgItem.data_5;
						magicEffectDataItem.data6 = cfgItem.data_6;
						this._dictData[idMagicEffect] = magicEffectDataItem;
					}
				}
			}
		}

		/// <summary>
		/// 根据效果类型获取数据
		/// </summary>
		public MagicEffectDataItem getMagicEffectDataByTypeID(int idEffectType)
		{
			if(this._dictData.ContainsKey(idEffectType))
			{
				return this._dictData[idEffectType];
			}
			return null;
		}

		public void reload()
		{
			this._dictData.Clear();
			this.initialize();
		}
	}

	/// <summary>
	/// 技能范围
	/// </summary>
	public class SkillAreaRule
	{
		public enum EAreaType
		{
			eNone,
			eSector,
			eRectangle
		}

		private float _fData1;
		private float _fData2;
		private float _fData3;
		private Transform _tfReference;
		public SkillAreaRule.EAreaType _eType = SkillAreaRule.EAreaType.eRectangle;
		/// <summary>
		/// Only type 1 gives a sector; every other value, including 0, gives a rectangle, so this
		/// constructor never sets eNone.
		/// </summary>
		public SkillAreaRule(int nRangeType, float fData1, float fData2, float fData3)
		{
			this._fData1 = fData1;
			this._fData2 = fData2;
			this._fData3 = fData3;
			if(nRangeType == 1)
			{
				this._eType = SkillAreaRule.EAreaType.eSector;
			}
			else
			{
				this._eType = SkillAreaRule.EAreaType.eRectangle;
			}
		}

		/// <summary>
		/// The three data slots are shared between shapes: slot 1 is Radius or Length, slot 2 is
		/// SectorAngle or Width, and slot 3 is Distance for both.
		/// </summary>
		public float Radius
		{
			get
			{
				return this._fData1;
			}
		}

		public float SectorAngle
		{
			get
			{
				return this._fData2;
			}
		}

		public float Length
		{
			get
			{
				return this._fData1;
			}
		}

		public float Width
		{
			get
			{
				return this._fData2;
			}
		}

		public float Distance
		{
			get
			{
				return this._fData3;
			}
		}

		public Transform ReferenceTransform
		{
			get
			{
				return this._tfReference;
			}
			set
			{
				this._tfReference = value;
			}
		}

		public bool contain(Transform tfTarget)
		{
			// Both the reference and the target must be set; otherwise the target counts as
			// outside.
			if(this._tfReference == null || tfTarget == null)
			{
				return false;
			}

			if(this._eType == SkillAreaRule.EAreaType.eSector)
			{
				// The sector apex is pushed Distance ahead of the reference. The range check uses
				// the Radius, and the angle limit is half of SectorAngle on each side of forward.
				Vector3 apex = this._tfReference.position + this.Distance * this._tfReference.forward;
				float fDistance = Vector3.Distance(apex, tfTarget.position);
				Vector3 from = Vector3.Normalize(tfTarget.position - apex);
				Vector3 forward = this._tfReference.forward;
				float fAngle = Vector3.Angle(forward, from);
				// With Radius 5, SectorAngle 90 and Distance 0, a target 3 ahead and 1 to the
				// right is about 3.16 away at about 18.4 degrees, inside both limits. Unlike the
				// rectangle test below, this check does not flatten height.
				if(fDistance <= this.Radius && fAngle < this.SectorAngle / 2f)
				{
					return true;
				}
			}
			else if(this._eType == SkillAreaRule.EAreaType.eRectangle)
			{
				// A zero Width makes the rectangle a circle of radius Length around the reference
				// itself, and Distance is ignored.
				if(Utils.LocalMathf.Approximately(this.Width, 0f))
				{
					float fDistance = Vector3.Distance(this._tfReference.position, tfTarget.position);
					if(fDistance <= this.Length)
					{
						return true;
					}
				}
				else
				{
					Vector3 boxCenter = this._tfReference.position + this.Distance * this._tfReference.forward;
					// With no Distance, the box is centred Length/2 ahead, so its near edge sits
					// at the reference.
					if(Utils.LocalMathf.Approximately(this.Distance, 0f))
					{
						boxCenter = this._tfReference.position + this.Length / 2f * this._tfReference.forward;
					}
					float x;
					// The box rotates with the facing direction: length along forward, width
					// along right.
					Vector3 d = tfTarget.position - boxCenter;
					d.y = 0f;
					x = Vector3.Dot(d, this._tfReference.forward);
					float z = Vector3.Dot(d, this._tfReference.right);
					// With Length 6, Width 2 and Distance 0, the box is centred 3 ahead. A target
					// 5 ahead and 0.5 to the right gives x = 2 and z = 0.5, within 3 and 1, so it
					// is inside.
					if(Mathf.Abs(x) <= this.Length / 2f && Mathf.Abs(z) <= this.Width / 2f)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// 闪烁 or BOSS T台无限技能范围
		/// </summary>
		public bool isInfinite()
		{
			// Any slot of 999 or more marks the area as unbounded.
			if(this._fData1 >= 999f || this._fData2 >= 999f || this._fData3 >= 999f)
			{
				return true;
			}
			return false;
		}

		//获取技能释放距离
		public float getFireDistance()
		{
			// Rectangles use Length, and sectors use Distance when it is non-zero and Radius
			// otherwise. A rectangle with zero Length, or any other type, falls back to 3.
			float result = 3f;
			if(this._eType == SkillAreaRule.EAreaType.eRectangle)
			{
				if(!Utils.LocalMathf.Approximately(this.Length, 0f))
				{
					result = this.Length;
				}
			}
			else if(this._eType == SkillAreaRule.EAreaType.eSector)
			{
				result = this.Radius;
				if(!Utils.LocalMathf.Approximately(this.Distance, 0f))
				{
					result = this.Distance;
				}
			}
			return result;
		}
	}

	/// <summary>
	/// 技能阶段信息
	/// </summary>
	public struct SkillStageInfo
	{
		public string[] _arrStrSkillStage;

		public SkillStageInfo(string strSkillStageCfg)
		{
			// Stage tokens are kept as raw strings. The checks below match whole tokens exactly,
			// so "1,3" has the start and cast stages, but a token " 3" with a space does not match
			// "3".
			this._arrStrSkillStage = strSkillStageCfg.Split(new char[]
			{
				','
			});
		}

		//是否有起手阶段
		public bool IsOwnStart()
		{
			return Array.IndexOf<string>(this._arrStrSkillStage, "1") != -1;
		}

		//是否有吟唱阶段
		public bool isOwnSing()
		{
			return Array.IndexOf<string>(this._arrStrSkillStage, "2") != -1;
		}

		//是否有施法阶段
		public bool isOwnCast()
		{
			return Array.IndexOf<string>(this._arrStrSkillStage, "3") != -1;
		}

		//是否有轨迹阶段
		public bool isOwnTrajectory()
		{
			return Array.IndexOf<string>(this._arrStrSkillStage, "4") != -1;
		}

		//是否有结束表现阶段
		public bool isOwnEnd()
		{
			return Array.IndexOf<string>(this._arrStrSkillStage, "5") != -1;
		}
	}

	/// <summary>
	/// 技能数据类
	/// </summary>
	public class SkillDataItem
	{
		/// <summary>
		/// Filled by SkillBaseData.initialize; the times are already scaled there.
		/// </summary>
		public int idSkillType;
		public SkillAreaRule objRange;
		public ETargetSelectType eStartTargetType;
		public int iGoalNeed;
		public ESKillTargetScopeType eTargetScopeType;
		public EColliderAreaAction eColliderAreaActionType;
		public float fColliderAreaActionTime;
		public ESkillCastType eCastType;
		public float fCDTime;
		public int nHPRequest;
		public float fSingTime;
		public float fSkillAnimTime;
		public ESkillIgnoreImmunityType eIgnoreMagicImmunityType;
		public bool bEffectOrder;
		public int[] arrMagicEffect;
		public bool bMoveInterruptCast;
		public int idSkillTypeExtra;
		public int nSkillExtraProbability;
		public SkillStageInfo objStageInfo;
		public float fCastTime;
		public ESkillInterruptedType eInterruptedType;
	}

	/// <summary>
	/// 属性ID映射
	/// </summary>
	public class AttributeMap
	{
		/// <summary>
		/// Maps config attribute ids to hero attribute types; ids 14 to 19 have no entry.
		/// </summary>
		public static Dictionary<int,HeroData.HeroAttrType> _dictAttrs;
		static AttributeMap()
		{
			AttributeMap._dictAttrs = new Dictionary<int, HeroData.HeroAttrType>();
			AttributeMap._dictAttrs.Add(1, HeroData.HeroAttrType.HERO_ATTR_HP_MAX);
			AttributeMap._dictAttrs.Add(2, HeroData.HeroAttrType.HERO_ATTR_ATK);
			AttributeMap._dictAttrs.Add(3, HeroData.HeroAttrType.HERO_ATTR_DEF);
			AttributeMap._dictAttrs.Add(4, HeroData.HeroAttrType.HERO_ATTR_CRIT);
			AttributeMap._dictAttrs.Add(5, HeroData.HeroAttrType.HERO_ATTR_CRIT_RES);
			AttributeMap._dictAttrs.Add(6, HeroData.HeroAttrType.HERO_ATTR_RATING);
			AttributeMap._dictAttrs.Add(7, HeroData.HeroAttrType.HERO_ATTR_DODGE);
			AttributeMap._dictAttrs.Add(8, HeroData.HeroAttrType.HERO_ATTR_HP_MAX_ADDITION);
			AttributeMap._dictAttrs.Add(9, HeroData.HeroAttrType.HERO_ATTR_ATK_ADDITION);
			AttributeMap._dictAttrs.Add(10, HeroData.HeroAttrType.HERO_ATTR_DEF_ADDITION);
			AttributeMap._dictAttrs.Add(11, HeroData.HeroAttrType.HERO_ATTR_CRIT_ADDITION);
			AttributeMap._dictAttrs.Add(12, HeroData.HeroAttrType.HERO_ATTR_CRIT_RES_ADDITION);
			AttributeMap._dictAttrs.Add(13, HeroData.HeroAttrType.HERO_ATTR_RATING_ADDITION);
			AttributeMap._dictAttrs.Add(20, HeroData.HeroAttrType.HERO_ATTR_DODGE_ADDITION);
			AttributeMap._dictAttrs.Add(21, HeroData.HeroAttrType.HERO_ATTR_ARMOR_PENETRATION);
			AttributeMap._dictAttrs.Add(22, HeroData.HeroAttrType.HERO_ATTR_CRIT_HURT_ADDITION);
			AttributeMap._dictAttrs.Add(23, HeroData.HeroAttrType.HERO_ATTR_HURT_ADDITION);
			AttributeMap._dictAttrs.Add(24, HeroData.HeroAttrType.HERO_ATTR_HURT_REDUCTION);
			AttributeMap._dictAttrs.Add(25, HeroData.HeroAttrType.HERO_ATTR_MOVE_SPEED);
			AttributeMap._dictAttrs.Add(26, HeroData.HeroAttrType.HERO_ATTR_ATTACK_SPEED);
		}

		/// <summary>
		/// A mapped id returns its hero attribute type as an int, and an unmapped id comes back
		/// unchanged, so 14 returns 14.
		/// </summary>
		public static int toAttributeID(int nVal)
		{
			HeroData.HeroAttrType result=HeroData.HeroAttrType.HERO_ATTR_BASE;
			if(AttributeMap._dictAttrs.TryGetValue(nVal,out result))
			{
				return (int)result;
			}
			return nVal;
		}
	}
}
