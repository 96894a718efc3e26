/*
 * Owns every live magic effect object, keyed by a generated effect UUID, alongside the magic
 * effect configuration table. addMagicEffect builds the object, replaces any effect of the same
 * type already on the target, checks control immunity, rolls the configured probability and may
 * queue hurt data. updateData updates each effect and deletes the ones that report themselves
 * invalid. Deletion normally goes through delDynMagicEffectObj, which detaches the effect from its
 * targets and fires DEL_MAGIC_EFFECT; clear alone bypasses it.
 */
using System.Collections;
using System.Collections.Generic;
using battleBaseDefine;
using battleServer.database;
using battleServer.player;
using Utils;
using UnityEngine;

namespace battleServer.skill
{
    //法术效果数据管理器
    public class SkillMagicEffectDataManager
    {
        //属性
        public MagicEffectData CfgData
        {
            get { return _cfgData; }
        }

        //公共成员
        public void initialize()
        {
            if (_cfgData == null)
                return;

            // Forwards to the configuration's own initialize; the type lookups below read from
            // that configuration.
            _cfgData.initialize();
        }

        //根据法术类型创建法术效果对象
        public int createDynEffectDataObject(int idPlayer, int uuidRefSkill, int idMagicEffectType, int nLev = 1)
        {
            // An unknown type id yields 0, which addMagicEffect treats as no effect created.
            MagicEffectDataItem cfgItem = _cfgData.getMagicEffectDataByTypeID(idMagicEffectType);
            if (cfgItem == null)
                return 0;

            int uuidMagicEffect = IDGenerator.UUIDMagicEffectGenerator();
            SkillDynamicMagicEffectObject dynMagicEffectObj = new SkillDynamicMagicEffectObject(idPlayer, uuidRefSkill, uuidMagicEffect, cfgItem, nLev);
            if (dynMagicEffectObj != null)
            {
                // The object is registered before any validity check, so addMagicEffect has to
                // delete it again when it turns out invalid.
                _dictData[uuidMagicEffect] = dynMagicEffectObj;

                return uuidMagicEffect;
            }
            return 0;
        }
        // 获取法术效果配置数据
        public MagicEffectDataItem getMagicEffectDataByTypeID(int idEffectType)
        {
            if (_cfgData == null)
                return null;

            return _cfgData.getMagicEffectDataByTypeID(idEffectType);
        }

        public SkillDynamicMagicEffectObject getDynMagicEffectObj(int uuid)
        {
            // Returns null for an unknown or already deleted UUID.
            if (_dictData.ContainsKey(uuid))
                return _dictData[uuid];

            return null;
        }

        //删除法术效果消息处理
        public void delDynMagicEffectObj(int uuidDynMagicEffect)
        {
            // An unknown UUID is ignored, so deleting the same UUID twice does nothing the second
            // time.
            if (_dictData.ContainsKey(uuidDynMagicEffect))
            {
                SkillDynamicMagicEffectObject dynMagicEffectObj = _dictData[uuidDynMagicEffect];
                dynMagicEffectObj.clear();

                IEnumerator enumerator = dynMagicEffectObj.TargetEnumerator;
                while (enumerator.MoveNext())
                {
                    int idTarget = (int)enumerator.Current;
                    PlayerDataBase playerData = Utils.Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(idTarget);
                    if (playerData != null)
                    {
                        // When the effect has a state, its CommanderFilter is passed to the
                        // player's delInvalidOrder before the effect itself is removed from that
                        // player.
                        if (dynMagicEffectObj.State != null)
                            playerData.delInvalidOrder(dynMagicEffectObj.State.CommanderFilter);

                        playerData.delDynEffect(uuidDynMagicEffect);
                    }
                }

                //投递法术删除事件
                BattleEventArgs args = BattleEventArgs.GetOne();
                args.magicDyn = dynMagicEffectObj;
                // The event fires while the object is still in the dictionary, so handlers can
                // still look it up by UUID; removal follows.
                BattleEventsManager.CallEvent(BattleEventID.DEL_MAGIC_EFFECT, args);

                _dictData.Remove(uuidDynMagicEffect);
            }
        }
        //添加法术效果
        int addMagicEffect(int idPlayer, int uuidRefSkill, int[] idTargetsArray, int idMagicType, int nLev)
        {
            // Only the first id in the array is looked up; a missing player there aborts with 0
            // before any object is created.
            PlayerDataBase target = Utils.Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(idTargetsArray[0]);
            if (target == null)
                return 0;
                        
            //创建法术效果对象
            int uuidMagicEffect = createDynEffectDataObject(idPlayer, uuidRefSkill, idMagicType, nLev);

            if (uuidMagicEffect != 0)
            {
                //同一类型的法术效果
                if (target != null)
                {
                    // isAlreadyHaveMagicEffect returns the UUID of an existing effect of this type
                    // on the target, or 0; a nonzero result is deleted so the new effect replaces
                    // it rather than stacking.
                    int uuidEffect = target.isAlreadyHaveMagicEffect(idMagicType);
                    if (uuidEffect != 0)
                    {
                        delDynMagicEffectObj(uuidEffect);
                    }
                }

                //判断法术对于目标是否有效
                bool bValid = true;
                MagicEffectDataItem pCfg = Utils.Singleton<Battle3DManager>.getInstance().MagicEffectDataMgr.getMagicEffectDataByTypeID(idMagicType);
                if (pCfg != null)
                {
                    int idStateType = pCfg.idStateType;
                    //免控状态的不接受如下魔法效果
                    if(target.ImmuneCtrl)
                    {
                        // A control-immune target rejects all seven listed control states; for
                        // example, an eDizzy effect on such a target becomes invalid.
                        if(idStateType == (int)ESkillStateCode.eMove || idStateType == (int)ESkillStateCode.eDizzy || idStateType == (int)ESkillStateCode.eBind || idStateType == (int)ESkillStateCode.eSilence || idStateType == (int)ESkillStateCode.eShapeShift || idStateType == (int)ESkillStateCode.eTaunt || idStateType == (int)ESkillStateCode.eChaos)
                        {
                            bValid = false;
                        }
                    }
                    else
                    {
                        //如果怪物BOSS，则不受眩晕类控制
                        if(idStateType == (int)ESkillStateCode.eChaos && idTargetsArray.Length > 0)
                        {
                            // Without control immunity, only eChaos is checked further: it is
                            // rejected when the first target is a boss monster.
                            BattleMonsterData monsterData = Utils.Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(idTargetsArray[0]) as BattleMonsterData;
                            if(monsterData != null && monsterData.isBoss)
                            {
                                bValid = false;
                            }
                        }
                    }
                }

                SkillDynamicMagicEffectObject dynMagicEffectObj = _dictData[uuidMagicEffect];
                if (bValid)
                {
                    // Unity's int Random.Range excludes the maximum, so the roll is 1..100. For
                    // example, with nProbablity 30 the effect applies on rolls 1..30.
                    int nRandom = Random.Range(1, 101);
                    if (nRandom <= dynMagicEffectObj.CfgData.nProbablity)
                    {
                        // idPlayer is reassigned and the targets are attached only when the roll
                        // passes; start then begins the effect.
                        dynMagicEffectObj.idPlayer = idPlayer;
                        dynMagicEffectObj.setTarget(idTargetsArray);
                        dynMagicEffectObj.start();

                        // ADD_MAGIC_EFFECT is only fired for effects with a nonzero state type or
                        // of cure type.
                        if (dynMagicEffectObj.CfgData.idStateType != 0 || dynMagicEffectObj.CfgData.eMagicType == EMagicEffectType.eCure)
                        {
                            BattleEventArgs args = BattleEventArgs.GetOne();
                            args.magicDyn = dynMagicEffectObj;
                            BattleEventsManager.CallEvent(BattleEventID.ADD_MAGIC_EFFECT, args);
                        }
                    }
                }

                //创建伤害数据
                if (dynMagicEffectObj.CfgData.eMagicType == EMagicEffectType.eHurt || dynMagicEffectObj.CfgData.eMagicType == EMagicEffectType.eCure || dynMagicEffectObj.CfgData.idStateType == (int)ESkillStateCode.eHeal || dynMagicEffectObj.CfgData.idStateType == (int)ESkillStateCode.eDamageSuck)
                {
                    PlayerDataBase playerData = Utils.Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(idPlayer);

                    HurtData hurtData = new HurtData();
                    hurtData.idPlayer = idPlayer;
                    hurtData.arrTargets = idTargetsArray;
                    hurtData.uuidSkill = uuidRefSkill;
                    hurtData.fCoefficient = dynMagicEffectObj.CfgData.fHurtCoefficient;
                    hurtData.nHurtCount = dynMagicEffectObj.CfgData.nHurtCount;
                    hurtData.nTotalHurtCount = dynMagicEffectObj.CfgData.nHurtCount;
                    hurtData.fHurtInterval = 0.0f;
                    if (hurtData.nHurtCount > 1)
                    {
                        //获取技能动态数据
                        SkillDynamicObject skillDynObj = Utils.Singleton<Battle3DManager>.getInstance().SkillDynDataMgr.getSkillDynObj(uuidRefSkill);
                        if (skillDynObj != null)
                        {
                            float fColliderAreaActionTime = skillDynObj.CfgData.fColliderAreaActionTime;
                            // Spreads the hits over the skill's collider action time, minus 0.1.
                            // Example: an action time of 1.5 with 3 hits gives 1.5 / 3 - 0.1 =
                            // 0.4; a single hit or a missing skill object keeps the interval at 0.
                            hurtData.fHurtInterval = fColliderAreaActionTime / hurtData.nHurtCount - 0.1f;
                        }
                    }
                    hurtData.fHurtBase = dynMagicEffectObj.CfgData.fBaseHurt;
                    hurtData.fLevGrowupValue = dynMagicEffectObj.CfgData.fHurtAdd;
                    hurtData.nCalculateType = dynMagicEffectObj.CfgData.nHurtCalculateType;
                    hurtData.nLev = nLev;
                    hurtData.bValid = true;
                    Utils.Singleton<Battle3DManager>.getInstance().SkillHurtMgr.addHurtData(hurtData);
                }

                //法术对目标无效则删除相应数据
                if (!bValid)
                {
                    // Deleting fires DEL_MAGIC_EFFECT and unregisters the object, and the caller
                    // receives 0 as for any other failure.
                    delDynMagicEffectObj(uuidMagicEffect);
                    uuidMagicEffect = 0;
                }
            }
            return uuidMagicEffect;
        }
        //添加单体法术效果对象
        public int addMagicEffect(int idPlayer, int uuidRefSkill, int idTarget, int idMagicType, int nLev)
        {
            // Wraps the single target in a one-element array, so that target is also the one used
            // for the lookup and validity checks.
            return addMagicEffect(idPlayer, uuidRefSkill, new int[] { idTarget }, idMagicType, nLev);
        }
        //更新法术数据
        public void updateData()
        {
            // Keys are copied into the reused _listDicIndex and walked by index; the ContainsKey
            // check skips any UUID that is no longer registered when reached.
            _listDicIndex.AddRange(_dictData.Keys);
            int nCount = _listDicIndex.Count;
            for (int i = 0; i < nCount; ++i)
            {
                int uuid = _listDicIndex[i];
                if (_dictData.ContainsKey(uuid))
                {
                    SkillDynamicMagicEffectObject dynMagicEffectObj = _dictData[uuid];
                    if (dynMagicEffectObj != null)
                    {
                        dynMagicEffectObj.updateData();

                        //将失效的法术添加到删除缓冲中
                        if (!dynMagicEffectObj.Valid)
                        {
                            // Invalid effects are only collected here and deleted after every
                            // effect has been updated.
                            _listDelBuffer.Add(uuid);
                        }
                    }
                }
            }
            for (int i = 0; i < _listDelBuffer.Count; ++i)
            {
                delDynMagicEffectObj(_listDelBuffer[i]);
            }

            // Both scratch lists are emptied so the next call starts fresh; without this, AddRange
            // would repeat UUIDs on later passes.
            _listDelBuffer.Clear();
            _listDicIndex.Clear();
        }
        //清理
        public void clear()
        {
            // Only empties the dictionary: no targets are detached and no DEL_MAGIC_EFFECT events
            // fire, unlike delDynMagicEffectObj.
            _dictData.Clear();
        }
        //删除指定技能的法术
        public void delDynMagicEffectObjBySkillID(int idSkill)
        {
            //遍历获取当前动态对象编号
            List<int> listIndex = new List<int>(_dictData.Keys);
            // Walks a snapshot of the keys because each match is removed from the dictionary by
            // delDynMagicEffectObj during the loop.
            foreach (int uuid in listIndex)
            {
                if (_dictData.ContainsKey(uuid))
                {
                    SkillDynamicMagicEffectObject dynMagicEffectObj = _dictData[uuid];
                    if (dynMagicEffectObj != null)
                    {
                        // Matches on the UUID of the skill that created the effect;
                        // CommonProcessorStart uses this to drop a touch-continue skill's effects
                        // when the touch closes.
                        if (dynMagicEffectObj.UUIDRefSkll == idSkill)
                        {
                            delDynMagicEffectObj(dynMagicEffectObj.UUID);
                        }
                    }
                }
            }

        }
        //删除指定技能、指定目标的法术
        public void delDynMagicEffectObjBySkillAndPlayer(int idSkill, int idTarget)
        {
            //遍历获取当前动态对象编号
            List<int> listIndex = new List<int>(_dictData.Keys);
            foreach (int uuid in listIndex)
            {
                if (_dictData.ContainsKey(uuid))
                {
                    SkillDynamicMagicEffectObject dynMagicEffectObj = _dictData[uuid];
                    if (dynMagicEffectObj != null)
                    {
                        if (dynMagicEffectObj.UUIDRefSkll == idSkill)
                        {
                            // Also requires the given player to be among the effect's targets, so
                            // the skill's effects on other players stay.
                            if (dynMagicEffectObj.containTarget(idTarget))
                            {
                                delDynMagicEffectObj(dynMagicEffectObj.UUID);
                            }
                        }
                    }
                }
            }
        }


        //保护成员
        private readonly MagicEffectData _cfgData = new MagicEffectData(); //法术效果配置数据管理器
        /// <summary>
        /// Live effects keyed by the UUID from IDGenerator.UUIDMagicEffectGenerator.
        /// </summary>
        private Dictionary<int, SkillDynamicMagicEffectObject> _dictData = new Dictionary<int, SkillDynamicMagicEffectObject>(); //动态法术效果数据
        /// <summary>
        /// Scratch list of UUIDs to delete at the end of updateData.
        /// </summary>
        private List<int> _listDelBuffer = new List<int>();
        /// <summary>
        /// Scratch copy of the dictionary keys for updateData, emptied at the end of each call.
        /// </summary>
        private List<int> _listDicIndex = new List<int>();
    }

}
