/*
 * Holds the per-combatant battle state shared by heroes, monsters and summons: a Hashtable of
 * attributes keyed by int id, a skill list kept sorted by skill type, a bitmask of blocked orders
 * backed by per-bit reference counts, and a list of dynamic magic effect UUIDs. Incoming hurt
 * values run through those effects' states in list order for immunity, suck and post-processing.
 * Death handling asks the same states about resurrection. Most lookups go through the
 * Battle3DManager singleton, which must exist before any instance is built because the constructor
 * registers threat data there.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using battleServer.database;
using battleServer.skill;
using battlebase;
using battleBaseDefine;

namespace battleServer.player
{
    public class PlayerDataBase
    {
        private EPlayerAnimState _eAnimState;
        private string _uuidDB = "0";
        private string _strName = string.Empty;
        private string _strHeadTextureName = string.Empty;
        private EBattlePlayerType _eType;
        private EUserCamp _eCamp;
        private int _idPlayer;
        private int _idShape;
        private int _idHeroType;
        private int _nLevel = 1;
        private int _nWeaponLev;
        private List<int> _listSkills = new List<int>();                // 存储该player上技能的id
        /// <summary>
        /// Sized from the static MAX_SKILL_BUFFER_COUNT when the instance is created; changing that
        /// static later does not resize arrays already built.
        /// </summary>
        private int[] _arrSkillReady = new int[MAX_SKILL_BUFFER_COUNT];
        private ESkillDamageType _eDamageType;
        /// <summary>
        /// Non-generic table: keys are boxed ints, and each value keeps the exact type that was
        /// passed to setAttribute.
        /// </summary>
        private Hashtable _hashAttributes;
        private Transform _tf;
        private int _nInvalidOrder;
        private List<int> _listDynMagicEffects = new List<int>();       // 状态效果实例，存储状态效果回调函数将需要的必要的值保存，阻隔回调函数的互相影响

        // 存储着每个BattlePlayerOrder产生语义的效果造成的refcount的值
        private Dictionary<int, int> _dictInvalidOrdersRefCount = new Dictionary<int, int>();
        private PseudoRandom _dodgeProbability;
        private PseudoRandom _CritProbability;
        private int _idSkillLastCast;
        private int _idSkillAttempt;
        private int _idTarget;
        public float _fScale = 1.0f;
        private bool _bDead;
        private bool _bVisible = true;
        private bool _bImmuneCtrl = false;

        public static int MAX_SKILL_BUFFER_COUNT = 3;

        private EPropType _ePropType = EPropType.eAttack;
        private float _fDOTHurtRatio = 1.0f;

        public PlayerDataBase(int idPlayer, EBattlePlayerType eType)
        {
            _bDead = false;
            _idPlayer = idPlayer;
            _eType = eType;
            _hashAttributes = new Hashtable();

            // 创建本玩家的仇恨值容器，用于记录其他玩家对自己的仇恨值
            Utils.Singleton<Battle3DManager>.getInstance().ThreatDataMgr.addThreatData( idPlayer );
        }

        #region Properties

        /// <summary>
        /// 玩家的id
        /// </summary>
        public int idPlayer
        {
            get { return _idPlayer; }
        }

        /// <summary>
        /// 玩家种类, mon or player
        /// </summary>
        public EBattlePlayerType PlayerType
        {
            get { return _eType; }
        }

        /// <summary>
        /// 玩家阵营
        /// </summary>
        public EUserCamp UserCamp
        {
            get {
                return _eCamp;
            }
            set
            {
                _eCamp = value;
            }
        }


        public string Name
        {
            get { return _strName; }
            set { _strName = value; }
        }

        public string HeadTexture
        {
            get
            {
                return _strHeadTextureName;
            }
            set
            {
                _strHeadTextureName = value;
            }
        }

        /// <summary>
        /// 人物的TypeID，根据base表里的shape得到
        /// </summary>
        public int idShape
        {
            get { return _idShape; }
            set { _idShape = value; }
        }

        /// <summary>
        /// 英雄的编号是 6101 6102 6103 6104 中的一个， 6105为召唤如神 6106为OPK
        /// </summary>
        public int heroType
        {
            get { return _idHeroType; }
            set { _idHeroType = value; }
        }
            
        /// <summary>
        /// 玩家等级
        /// </summary>
        public int Level
        {
            get { return _nLevel; }
            set { _nLevel = value; }
        }

        public IEnumerator EnumeratorSkill
        {
            get
            {
                // Enumerates the live skill list, so calling addSkill while this enumerator is in
                // use makes its next MoveNext throw InvalidOperationException.
                return _listSkills.GetEnumerator();
            }
        }

        /// <summary>
        /// Get all skills have been added
        /// </summary>
        public List<int> SkillList
        {
            // Returns the list itself, not a copy; callers that add to it bypass addSkill's
            // duplicate check and sorting.
            get { return _listSkills; }
        }

        /// <summary>
        /// 用于存储当前玩家INFO对象节点指针
        /// </summary>
        public Transform TransformData
        {
            get { return _tf; }
            set { _tf = value; }
        }
            
        public Transform TransformLookAt
        {
            set;
            get;
        }

        /// <summary>
        /// 无效order位
        /// </summary>
        public int InvalidOrder
        {
            get { return _nInvalidOrder; }
        }

        /**
         * 玩家身上状态附加效果ID列表,dynMagicEffectUUID
         */ 
        public int[] MagicEffectsArray
        {
            // ToArray builds a fresh array on each read, so changes to the returned array do not
            // touch the effect list.
            get { return _listDynMagicEffects.ToArray(); }
        }

        public float Scale
        {
            set { _fScale = value; }
            get { return _fScale; }
        }

        public int idSkillLastCast
        {
            set { _idSkillLastCast = value; }
            get { return _idSkillLastCast; }
        }

        public EHeroElementType ElementType
        {
            set;
            get;
        }

        public int idSkillAttempt
        {
            set { _idSkillAttempt = value; }
            get { return _idSkillAttempt; }
        }

        public int idTarget
        {
            set {
                // Zero is ignored, so once a target is set this setter cannot clear it back to 0.
                if(value != 0 && _idTarget != value)
                {
                    _idTarget = value;
                }
                
            }
            get { return _idTarget; }
        }

        public bool ImmuneCtrl
        {
            set { _bImmuneCtrl = value; }
            get { return _bImmuneCtrl; }
        }
            
        #endregion

        #region public operations

        public void addSkill(int uuidSkill)
        {
            if (_listSkills.Contains(uuidSkill))
            {
                return;
            }

            _listSkills.Add(uuidSkill);
            SkillDynamicDataManager objSkillDynMgr = Utils.Singleton<Battle3DManager>.getInstance().SkillDynDataMgr;
            // Re-sorts the whole list on every add, ordering by each skill's idSkillType, lowest
            // first: adding types 3, 1, 2 leaves them as 1, 2, 3. getSkillID scans in this order,
            // so it returns the lowest-typed eligible skill.
            _listSkills.Sort((idSkillLeft, idSkillRight) =>
                {
                    SkillDynamicObject objLeft = objSkillDynMgr.getSkillDynObj(idSkillLeft);
                    SkillDynamicObject objRight = objSkillDynMgr.getSkillDynObj(idSkillRight);
                    if (objLeft != null && objRight != null)
                    {
                        int nOrderLeft = objLeft.idSkillType;
                        int nOrderRight = objRight.idSkillType;
                        if (nOrderLeft >= nOrderRight)
                        {
                            return 1;
                        }
                        else
                        {
                            return -1;
                        }
                    }
                    return -1;
                });
        }

        public bool isVisible
        {
            set { _bVisible = value; }
            get { return _bVisible; }
        }

        /// <summary>
        /// check the battle player is dead or not
        /// </summary>
        /// <returns></returns>
        public bool isDead()
        {
            return _bDead;
        }

        public void setDead(bool bVal)
        {
            _bDead = bVal;
        }

        /// <summary>
        /// 获取玩家属性
        /// </summary>
        /// <param name="idAttribute"></param>
        /// <returns></returns>
        public T getAttribute<T>(int idAttribute)
        {
            if (_hashAttributes.Contains(idAttribute))
            {
                return (T)_hashAttributes[idAttribute];
            }
            return default(T);
        }

        /// <summary>
        /// Uses the same lookup as the int overload, keyed by the enum's integer value, so both
        /// overloads share one table.
        /// </summary>
        public T getAttribute<T>(HeroData.HeroAttrType eAttribute)
        {
            int idAttribute = (int)eAttribute;
            if (_hashAttributes.Contains(idAttribute))
            {
                return (T)_hashAttributes[idAttribute];
            }
            return default(T);
        }

        public void setAttribute<T>(int idAttribute, T value)
        {
            // Overwrites any existing value and stores it boxed as T. For example,
            // setAttribute(HERO_ATTR_ATK, 100) stores an int, and a later getAttribute<float> on
            // it throws.
            _hashAttributes[idAttribute] = value;
        }

        public void setAttribute<T>(HeroData.HeroAttrType eAttribute, T value)
        {
            _hashAttributes[(int)eAttribute] = value;
        }

        public bool checkAttribute(int idAttribute)
        {
            return _hashAttributes.Contains(idAttribute);
        }

        /// <summary>
        /// 检查用户的order是否无效
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        public bool isOrderInvalid(int order)
        {
            // True when any bit of order is currently blocked: with eMove blocked, asking about
            // eMove together with eSkillAtk returns true.
            return !((_nInvalidOrder & order) == 0);
        }

        // 增加无效Order引用数
        private void addInvalidOrderRefCount(int order, battleBaseDefine.EBattlePlayerOrder eOrder)
        {
            // Counts only the single bit eOrder, and only if order contains it; a bit seen for the
            // first time starts at 1.
            int nOrder = (int)eOrder;

            if ((order & nOrder) > 0)
            {
                if (_dictInvalidOrdersRefCount.ContainsKey(nOrder))
                {
                    _dictInvalidOrdersRefCount[nOrder] = _dictInvalidOrdersRefCount[nOrder] + 1;
                }
                else
                {
                    _dictInvalidOrdersRefCount[nOrder] = 1;
                }
            }
        }

        // 减少无效Order引用数，并返回减少引用数后的无效Order引用值
        private int minusInvalidOrderRefCount(int order, battleBaseDefine.EBattlePlayerOrder eOrder)
        {
            // Decrements only when order contains the bit, never going below 0, and returns the
            // count left; a bit with no entry returns 0.
            int count = 0;
            int nOrder = (int)eOrder;
            if ((order & nOrder) > 0)
            {
                if (_dictInvalidOrdersRefCount.ContainsKey(nOrder))
                {
                    if (_dictInvalidOrdersRefCount[nOrder] > 0)
                    {
                        _dictInvalidOrdersRefCount[nOrder] = _dictInvalidOrdersRefCount[nOrder] - 1;
                    }
                    count = _dictInvalidOrdersRefCount[nOrder];
                }
                else
                {
                    count = 0;
                }
            }
            else if (_dictInvalidOrdersRefCount.ContainsKey(nOrder))
            {
                // A bit not named in order keeps its count, so a block still held stays.
                count = _dictInvalidOrdersRefCount[nOrder];
            }
            return count;
        }

        /// <summary>
        /// 设置用户某些order无效
        /// </summary>
        /// <param name="order"></param>
        public void addInvalidOrder(int order)
        {
            // While eAddState is blocked, the whole call is ignored: no bits are set and no counts
            // change. Otherwise every bit in order is ORed in, but only the six bits counted below
            // get reference counts, and delInvalidOrder only clears those six.
            int mask = (int)battleBaseDefine.EBattlePlayerOrder.eAddState;
            int needHandle = _nInvalidOrder & mask;
            if (needHandle == 0)
            {
                _nInvalidOrder |= order;

                addInvalidOrderRefCount(order, battleBaseDefine.EBattlePlayerOrder.eMove);
                addInvalidOrderRefCount(order, battleBaseDefine.EBattlePlayerOrder.eNormalAtk);
                addInvalidOrderRefCount(order, battleBaseDefine.EBattlePlayerOrder.eSkillAtk);
                addInvalidOrderRefCount(order, battleBaseDefine.EBattlePlayerOrder.eUserItem);
                addInvalidOrderRefCount(order, battleBaseDefine.EBattlePlayerOrder.eSelected);
                addInvalidOrderRefCount(order, battleBaseDefine.EBattlePlayerOrder.eAddState);

                // announce event
                int mask1 = (int)battleBaseDefine.EBattlePlayerOrder.eSkillAtk;
                int maskRslt1 = order & mask1;
                // Silence requests go out with bData1 true for every non-normal-attack skill
                // whenever order contains eSkillAtk, even if that bit was already blocked by an
                // earlier call.
                if (maskRslt1 != 0)
                {
                    foreach (int idSkill in _listSkills)
                    {
                        SkillDynamicObject objSkillDyn = Utils.Singleton<Battle3DManager>.getInstance().SkillDynDataMgr.getSkillDynObj(idSkill);
                        if (objSkillDyn == null || objSkillDyn.isNormalAtkSkill())
                        {
                            continue;
                        }

                        BattleEventArgs posterArgs = BattleEventArgs.GetOne();
                        posterArgs.iData1 = idSkill;
                        posterArgs.bData1 = true;
                        BattleEventsManager.CallEvent(battleBaseDefine.BattleEventID.SKILL_SILENCED_REQUEST, posterArgs, false);
                    }
                }

                // announce event
                int mask2 = (int)battleBaseDefine.EBattlePlayerOrder.eNormalAtk;
                int maskRslt2 = order & mask2;
                // Sends the same request for normal-attack skills when order contains eNormalAtk.
                if (maskRslt2 != 0)
                {
                    foreach (int idSkill in _listSkills)
                    {
                        SkillDynamicObject objSkillDyn = Utils.Singleton<Battle3DManager>.getInstance().SkillDynDataMgr.getSkillDynObj(idSkill);
                        if (objSkillDyn == null || !objSkillDyn.isNormalAtkSkill())
                        {
                            continue;
                        }

                        BattleEventArgs posterArgs = BattleEventArgs.GetOne();
                        posterArgs.iData1 = idSkill;
                        posterArgs.bData1 = true;
                        BattleEventsManager.CallEvent(battleBaseDefine.BattleEventID.SKILL_SILENCED_REQUEST, posterArgs, false);
                    }
                }
            }
        }

        /// <summary>
        /// 清除用户某些order无效
        /// </summary>
        /// <param name="order"></param>
        public void delInvalidOrder(int order)
        {
            // 当前正在使用的order与order进行与运算后，若值大于0，则表示该位置的order是有效的
            int res = minusInvalidOrderRefCount(order, battleBaseDefine.EBattlePlayerOrder.eMove);
            // A bit is cleared only when its count reaches 0 and only if order names it, since the
            // mask is ANDed with order. Example: two calls of addInvalidOrder(eMove) leave a count
            // of 2. The first delInvalidOrder(eMove) drops it to 1 and eMove stays blocked; the
            // second drops it to 0 and clears it.
            if (res <= 0)
            {
                _nInvalidOrder &= ~(order & (int)battleBaseDefine.EBattlePlayerOrder.eMove);
            }
            res = minusInvalidOrderRefCount(order, battleBaseDefine.EBattlePlayerOrder.eNormalAtk);
            if (res <= 0)
            {
                _nInvalidOrder &= ~(order & (int)battleBaseDefine.EBattlePlayerOrder.eNormalAtk);
                // The unsilence event fires whenever the count is 0, even if order did not include
                // this bit; a bit still blocked keeps its count above 0.
                foreach (int idSkill in _listSkills)
                {
                    SkillDynamicObject objSkillDyn = Utils.Singleton<Battle3DManager>.getInstance().SkillDynDataMgr.getSkillDynObj(idSkill);
                    if (objSkillDyn == null || !objSkillDyn.isNormalAtkSkill())
                    {
                        continue;
                    }

                    BattleEventArgs posterArgs = BattleEventArgs.GetOne();
                    posterArgs.iData1 = idSkill;
                    posterArgs.bData1 = false;
                    BattleEventsManager.CallEvent(battleBaseDefine.BattleEventID.SKILL_SILENCED_REQUEST, posterArgs, false);
                }
            }
            res = minusInvalidOrderRefCount(order, battleBaseDefine.EBattlePlayerOrder.eSkillAtk);
            // Silence is lifted for non-normal-attack skills whenever the eSkillAtk count is 0, on
            // the same terms as the normal-attack branch above.
            if (res <= 0)
            {
                _nInvalidOrder &= ~(order & (int)battleBaseDefine.EBattlePlayerOrder.eSkillAtk);
                foreach (int idSkill in _listSkills)
                {
                    SkillDynamicObject objSkillDyn = Utils.Singleton<Battle3DManager>.getInstance().SkillDynDataMgr.getSkillDynObj(idSkill);
                    if (objSkillDyn == null || objSkillDyn.isNormalAtkSkill())
                    {
                        continue;
                    }
                    BattleEventArgs posterArgs = BattleEventArgs.GetOne();
                    posterArgs.iData1 = idSkill;
                    posterArgs.bData1 = false;
                    BattleEventsManager.CallEvent(battleBaseDefine.BattleEventID.SKILL_SILENCED_REQUEST, posterArgs, false);
                }
            }
            res = minusInvalidOrderRefCount(order, battleBaseDefine.EBattlePlayerOrder.eUserItem);
            if (res <= 0)
            {
                _nInvalidOrder &= ~(order & (int)battleBaseDefine.EBattlePlayerOrder.eUserItem);
            }
            res = minusInvalidOrderRefCount(order, battleBaseDefine.EBattlePlayerOrder.eSelected);
            if (res <= 0)
            {
                _nInvalidOrder &= ~(order & (int)battleBaseDefine.EBattlePlayerOrder.eSelected);
            }
            res = minusInvalidOrderRefCount(order, battleBaseDefine.EBattlePlayerOrder.eAddState);
            // Once the eAddState count reaches 0 and its bit clears, addInvalidOrder accepts new
            // blocks again.
            if (res <= 0)
            {
                _nInvalidOrder &= ~(order & (int)battleBaseDefine.EBattlePlayerOrder.eAddState);
            }
        }

        public void addDynEffect(int uuidEffect)
        {
            // Keeps UUIDs unique; insertion order is the order in which the damage and death
            // methods consult effects.
            if (_listDynMagicEffects.Contains(uuidEffect))
            {
                return;
            }

            _listDynMagicEffects.Add(uuidEffect);
        }

        public void delDynEffect(int uuidEffect)
        {
            // Removing a UUID that is not present does nothing.
            if (_listDynMagicEffects.Contains(uuidEffect))
            {
                _listDynMagicEffects.Remove(uuidEffect);
            }
        }

        /// <summary>
        /// 玩家是否已经附加了某个状态值，用于规律性去重的判定，比如霸体技能需要去重
        /// </summary>
        /// <param name="idMagicEffectType"></param>
        /// <returns>0 不存在 非0 已存在的状态UUID</returns>
        public int isAlreadyHaveMagicEffect(int idMagicEffectType)
        {
            // Returns the UUID of the first effect in insertion order whose type matches. Unlike
            // the damage methods, it does not check Valid, so an invalid effect still counts.
            SkillMagicEffectDataManager mgrMagicEffectData = Utils.Singleton<Battle3DManager>.getInstance().MagicEffectDataMgr;
            for (int i = 0; i < _listDynMagicEffects.Count; ++i)
            {
                int uuidMagicEffect = _listDynMagicEffects[i];
                SkillDynamicMagicEffectObject objDynEffect = mgrMagicEffectData.getDynMagicEffectObj(uuidMagicEffect);
                if(objDynEffect != null 
                    && objDynEffect.idMagicEffectType == idMagicEffectType)
                {
                    return objDynEffect.UUID;
                }
            }
            return 0;
        }

        public bool canUseSkillAttack()
        {
            // Each can* check tests one order bit, so blocking eSkillAtk still allows normal
            // attacks and movement.
            int mask = (int)battleBaseDefine.EBattlePlayerOrder.eSkillAtk;

            int mask1 = _nInvalidOrder & mask;
            return (mask1 > 0 ? false : true);
        }

        public bool canUseNormalAttack()
        {
            int mask = (int)battleBaseDefine.EBattlePlayerOrder.eNormalAtk;

            int mask1 = _nInvalidOrder & mask;
            return (mask1 > 0 ? false : true);
        }

        public bool canBeChosenForState()
        {
            int mask = (int)battleBaseDefine.EBattlePlayerOrder.eAddState;
            int mask1 = _nInvalidOrder & mask;
            return (mask1 > 0 ? false : true);
        }

        public bool canBeSelected()
        {
            int mask = (int)battleBaseDefine.EBattlePlayerOrder.eSelected;

            int mask1 = _nInvalidOrder & mask;
            return (mask1 > 0 ? false : true);
        }

        public bool canMove()
        {
            int mask = (int)battleBaseDefine.EBattlePlayerOrder.eMove;
            int mask1 = _nInvalidOrder & mask;
            return (mask1 > 0 ? false : true);
        }


        public void setPseudoRandom()
        {

        }

        /// <summary>
        /// 0 miss 1 hit
        /// </summary>
        /// <param name="fAttackerHitRate">攻击方命中率</param>
        /// <returns></returns>
        public bool checkDodgeProbability(float fAttackerHitRate)
        {
            // Builds a new PseudoRandom on each call from 100 minus (hit rate minus dodge),
            // floored at 0, so no state carries between calls. Example: hit rate 90 and dodge 20
            // give 100 - 70 = 30; the uint cast truncates, so 30.7 would become 30.
            float fDemageResRate = this.getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_DODGE);
            fAttackerHitRate = 100 - (fAttackerHitRate - fDemageResRate);
            fAttackerHitRate = Math.Max(0, fAttackerHitRate);
            _dodgeProbability = new PseudoRandom((uint)fAttackerHitRate, false);
            return _dodgeProbability != null && _dodgeProbability.check();
        }


        /// <summary>
        /// check probability of critical
        /// </summary>
        /// <param name="fTargetResCrit">受击方暴击抵抗</param>
        /// <returns>is critical or not</returns>
        public bool checkCritProbability(float fTargetResCrit)
        {
            // Returns false whenever _CritProbability is null. When its check passes, a roll from
            // 0 to 100 must exceed the target's crit resistance: with resistance 30, rolls above
            // 30 count as critical.
            if (_CritProbability != null && _CritProbability.check())
            {
                float fCrit = UnityEngine.Random.Range(0f, 100f);
                if (fCrit > fTargetResCrit)
                {
                    return true;
                }
            }

            return false;
        }

        public bool checkSlashKill()
        {
            // The attribute is a percentage: a value of 25 succeeds when the roll from 0 to 100
            // falls below 25, and a value of 0 or less never rolls.
            float fSlashProb = this.getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_SLASH_KILL_PROBABILITY);
            if (fSlashProb > 0.0f)
            {
                float fSlash = UnityEngine.Random.Range(0f, 100f);
                if (fSlash < fSlashProb)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 根据玩家身上状态ID附加效果ID列表,状态免疫，返回免疫后剩余的伤害值
        /// </summary>
        /// <param name="eImmunityType">免疫伤害类型，物理，魔法，真实</param>
        /// <param name="nHurtValue">伤害值</param>
        /// <returns>免疫后剩余的伤害值</returns>
        public float hurtImmunity(ESkillDamageType eImmunityType ,int nHurtValue)
        {
            SkillMagicEffectDataManager mgrMagicEffectData = Utils.Singleton<Battle3DManager>.getInstance().MagicEffectDataMgr;
            // Negative values mean damage still to be applied, so with no matching state the full
            // input is returned. Each matching immunity state receives the damage left by the
            // previous one. A negative result becomes the new remainder; a non-negative result
            // means fully absorbed and stops the loop. Example: 100 damage and one state returning
            // -40 gives 40. A state returning 5 stops the loop, posts PLAYER_HURT_IMMUNITY and
            // returns 0. An input of 0 with no matching state returns 0 without the event.
            int nOldHurtValue = -nHurtValue;

            for (int i = 0; i < _listDynMagicEffects.Count; i++)
            {
                int uuidMagicEffect = _listDynMagicEffects[i];
                SkillDynamicMagicEffectObject objDynEffect = mgrMagicEffectData.getDynMagicEffectObj(uuidMagicEffect);
                if ( objDynEffect != null
                    && objDynEffect.Valid
                    && objDynEffect.State != null )
                {
                    SkillDamageImmunityState objImmunityState = objDynEffect.State as SkillDamageImmunityState;
                    if (objImmunityState != null)  // 是伤害免疫类型的状态
                    {
                        if (objImmunityState.immunityType() == eImmunityType)  //  状态可以免疫该类型伤害
                        {
                            // 判断免疫类型后，免疫效果取值计算
                            nOldHurtValue = objImmunityState.immunityValue(nHurtValue);
                            if (nOldHurtValue >= 0)
                            {
                                break;
                            }
                            nHurtValue = Mathf.Abs( nOldHurtValue );
                        }
                    }
                }
            }
            
            if (nHurtValue != 0 && nOldHurtValue >= 0)
            {
                BattleEventArgs posterArgs0 = BattleEventArgs.GetOne();
                posterArgs0.iData1 = idPlayer;
                BattleEventsManager.CallEvent(BattleEventID.PLAYER_HURT_IMMUNITY, posterArgs0, true);
                return 0;
            }
            return Mathf.Abs(nOldHurtValue);
        }

        /// <summary>
        /// 根据玩家身上状态ID附加效果ID列表,状态吸取，返回吸取后剩余的伤害值
        /// </summary>
        /// <param name="eImmunityType">免疫伤害类型，物理，魔法，真实</param>
        /// <param name="nHurtValue">伤害值</param>
        /// <returns>免疫后剩余的伤害值</returns>
        public float hurtSuck(ESkillDamageType eImmunityType, int nHurtValue)
        {
            SkillMagicEffectDataManager mgrMagicEffectData = Utils.Singleton<Battle3DManager>.getInstance().MagicEffectDataMgr;
            // Unlike hurtImmunity, suckValue's result is negated. A positive suckValue becomes the
            // negative remainder passed to the next state, and a negative one stops the loop with
            // the hit fully absorbed. hpRecovery is summed from every matching state reached,
            // including the one that stops the loop. Example: 100 damage, suckValue 30 and
            // hpRecovery 20 return 30 and heal 20.
            float nOldHurtValue = -nHurtValue;
            float nTotalHpRecovery = 0;
            // This foreach runs over the live effect list, so a state call that adds or removes an
            // effect on this player makes it throw InvalidOperationException.
            foreach(int uuidMagicEffect in _listDynMagicEffects)
            {
                SkillDynamicMagicEffectObject objDynEffect = mgrMagicEffectData.getDynMagicEffectObj(uuidMagicEffect);
                if (objDynEffect != null
                    && objDynEffect.Valid
                    && objDynEffect.State != null)
                {
                    SkillDamageSuckState objSuckState = objDynEffect.State as SkillDamageSuckState;
                    if (objSuckState != null)  // 是伤害吸收类型的状态
                    {
                        if (objSuckState.suckType() == eImmunityType)  //  状态可以免疫该类型伤害
                        {
                            // 判断免疫类型后，免疫效果取值计算
                            nOldHurtValue = -objSuckState.suckValue(nHurtValue);
                            nTotalHpRecovery += objSuckState.hpRecovery(nHurtValue);
                            if (nOldHurtValue > 0)
                            {
                                break;
                            }
                            nHurtValue = (int)Mathf.Abs( nOldHurtValue);
                        }
                    }
                }
            }

            // Healing is capped at max HP: current 500, max 510 and recovery 20 give 510. The
            // recovery is then reported as a negative PLAYER_REAL_HURT from the player to itself,
            // truncated to int, so 20.7 is posted as -20.
            if (nTotalHpRecovery > 0)
            {
                float fCurHP = this.getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_CURRENT_HP);
                float fMaxHP = this.getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_HP_MAX);
                fCurHP = Mathf.Min(fCurHP + nTotalHpRecovery, fMaxHP);
                this.setAttribute(HeroData.HeroAttrType.HERO_ATTR_CURRENT_HP, fCurHP);
                BattleEventArgs posterArgs0 = BattleEventArgs.GetOne();
                posterArgs0.iData1 = _idPlayer;
                posterArgs0.fData1 = fCurHP;
                posterArgs0.fData2 = fMaxHP;
                BattleEventsManager.CallEvent(BattleEventID.PLAYER_HP_UPDATE, posterArgs0, false);


                int nPositiveHP = (int)nTotalHpRecovery;

                BattleEventArgs posterArgs = BattleEventArgs.GetOne();
                posterArgs.iData1 = _idPlayer;
                posterArgs.iData2 = _idPlayer;
                posterArgs.iData3 = -nPositiveHP;
                posterArgs.iData4 = 0;
                posterArgs.bData1 = false;
                BattleEventsManager.CallEvent(BattleEventID.PLAYER_REAL_HURT, 
                                              posterArgs, 
                                              false);
            }
            if (nOldHurtValue > 0)
            {
                return 0;
            }
            return Mathf.Abs(nOldHurtValue);
        }

        /// <summary>
        /// 根据玩家身上状态ID附加效果ID列表,状态影响后的伤害结果修改
        /// </summary>
        /// <param name="idCaster">施法者id</param>
        /// <param name="idTarget">目标id</param>
        /// <param name="nHurtValue">伤害值</param>
        /// <returns>状态影响后的伤害结果</returns>
        public int stateHurtPostProcess(int idCaster, int idTarget, int nHurtValue)
        {
            SkillMagicEffectDataManager mgrMagicEffectData = Utils.Singleton<Battle3DManager>.getInstance().MagicEffectDataMgr;
            int postHurtValue = nHurtValue;

            // Each valid state receives the value the previous one returned, in effect insertion
            // order; the same foreach restriction as in hurtSuck applies.
            foreach(int uuidMagicEffect in _listDynMagicEffects)
            {
                SkillDynamicMagicEffectObject objDynEffect = mgrMagicEffectData.getDynMagicEffectObj(uuidMagicEffect);
                if (objDynEffect != null
                    && objDynEffect.Valid
                    && objDynEffect.State != null)
                {
                    postHurtValue = objDynEffect.State.hurtPostProcess(idCaster, idTarget, postHurtValue);
                }
            }

            return postHurtValue;
        }

        /// <summary>
        /// 重置玩家的HP
        /// </summary>
        public void hpReset()
        {
            // Only posts PLAYER_HP_UPDATE with max HP as both current and max; the CURRENT_HP
            // attribute itself is not written here.
            float fMaxHP = this.getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_HP_MAX);
            BattleEventArgs posterArgs0 = BattleEventArgs.GetOne();
            posterArgs0.iData1 = _idPlayer;
            posterArgs0.fData1 = fMaxHP;
            posterArgs0.fData2 = fMaxHP;
            BattleEventsManager.CallEvent(BattleEventID.PLAYER_HP_UPDATE, posterArgs0, false);
        }

        /// <summary>
        /// post message when player dead
        /// </summary>
        /// <returns></returns>
        public bool stateDeadPostProcess(int idCaster, int idTarget )
        {
            SkillMagicEffectDataManager mgrMagicEffectData = Utils.Singleton<Battle3DManager>.getInstance().MagicEffectDataMgr;
            bool bResurgence = false;

            for (int i = 0; i < _listDynMagicEffects.Count; ++i )
            {
                SkillDynamicMagicEffectObject objDynEffect = mgrMagicEffectData.getDynMagicEffectObj(_listDynMagicEffects[i]);
                if (objDynEffect != null
                    && objDynEffect.Valid
                    && objDynEffect.State != null)
                {
                    // The || short-circuits: after one state reports resurrection, deadPostProcess
                    // is not called on the states after it.
                    bResurgence = bResurgence || objDynEffect.State.deadPostProcess(idCaster, idTarget);
                }
            }

            return bResurgence;
        }

        /// <summary>
        /// 是否有等待复活的状态
        /// </summary>
        /// <returns></returns>
        public bool isWaitingResurgence()
        {
            SkillMagicEffectDataManager mgrMagicEffectData = Utils.Singleton<Battle3DManager>.getInstance().MagicEffectDataMgr;

            for (int i = 0; i < _listDynMagicEffects.Count; ++i)
            {
                int  idMagicEffect = _listDynMagicEffects[i];
                SkillDynamicMagicEffectObject objDynEffect = mgrMagicEffectData.getDynMagicEffectObj(idMagicEffect);
                // Only valid effects whose state type is eResurgence count, and the first such
                // effect returns true.
                if (objDynEffect == null || objDynEffect.State == null)
                {
                    continue;
                }

                if (!objDynEffect.Valid)
                {
                    continue;
                }

                ESkillStateCode eStateCode = (ESkillStateCode)objDynEffect.State.idStateType;
                if(eStateCode == ESkillStateCode.eResurgence)
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// 查看这个用户是否有有效的可以复活的技能
        /// </summary>
        /// <returns>true: 有</returns>
        public bool haveValidResurgenceSkill()
        {
            SkillDynamicDataManager mgrSkillDyn = Utils.Singleton<Battle3DManager>.getInstance().SkillDynDataMgr;
            SkillMagicEffectDataManager mgrMagicEffectData = Utils.Singleton<Battle3DManager>.getInstance().MagicEffectDataMgr;

            // Looks at skill configuration rather than active effects: a skill qualifies if it is
            // not cooling down and any of its configured magic effect types has the eResurgence
            // state type.
            for (int i = 0; i < _listSkills.Count; ++i )
            {
                SkillDynamicObject objSkillDyn = mgrSkillDyn.getSkillDynObj(_listSkills[i]);
                if (objSkillDyn == null)
                {
                    continue;
                }
                //处于冷却状态的技能不提供复活功能
                if (objSkillDyn.isCoolingDown())
                {
                    continue;
                }
                for (int j = 0; j < objSkillDyn.CfgData.arrMagicEffect.Length; ++j)
                {
                    int idMagicEffect = objSkillDyn.CfgData.arrMagicEffect[j];
                    MagicEffectDataItem objMagicEffectData = mgrMagicEffectData.getMagicEffectDataByTypeID(idMagicEffect);
                    if (objMagicEffectData == null)
                    {
                        continue;
                    }

                    if (objMagicEffectData.idStateType == (int)ESkillStateCode.eResurgence)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public int getSkillID()
        {
            // Returns the first skill in the sorted list that is neither passive nor a normal
            // attack, or 0 if none qualifies or the list is empty.
            IEnumerator iterUsableSkills = this.EnumeratorSkill;
            while(iterUsableSkills.MoveNext())
            {
                int iterSkillID = (int)(iterUsableSkills.Current);
                SkillDynamicObject skillDynData = Utils.Singleton<Battle3DManager>.getInstance().SkillDynDataMgr.getSkillDynObj(iterSkillID);
                if(skillDynData != null && !skillDynData.isPassiveSkill() && !skillDynData.isNormalAtkSkill())
                {
                    return iterSkillID;
                }
            }
            return 0;
        }
        #endregion
    }
}
