/*
 * Per-unit blackboard that a behaviour tree's nodes share. It wraps the unit's PlayerDataBase and
 * holds the values nodes pass between each other: the chosen next skill, the target reached in
 * range, and the sight range. The constructor keeps only the unit's active skills, in enumeration
 * order, and that order later decides which ready skill setNextAvailableSkill prefers. The
 * remaining methods bridge to Battle3DManager's managers. They find the target (threat list first,
 * then the nearest enemy), read skill range, and send idle or standby to the unit's controller.
 */
using System.Collections.Generic;
using UnityEngine;
using battleBaseDefine;
using battleServer.player;
using battleClient.playerControl;
using battleServer.skill;
using Utils;

namespace battleAI
{
    public class AIPlayerData : AIDataObject
    {
        private PlayerDataBase _data;
        /// <summary>
        /// 来自模糊裁定的输出，下次最适合使用的技能
        /// </summary>
        public int _idNextAvailableSkill;
        /// <summary>
        /// Set by the move actions when the unit gets within stop distance of its target.
        /// </summary>
        public int _idNextAvailableSkillTarget { get; set; }
        ///<summary>
        ///表示n米内，敌人进入到视线内就会主动搜索
        ///</summary>
        public float _SightRange;
        /// <summary>
        /// Filled once in the constructor, so skills the unit gains later are never considered.
        /// </summary>
        private List<int> _listActiveSkillIds = new List<int>();

        public AIPlayerData(PlayerDataBase data)
        {
            _data = data;
            SkillDynamicObject skillDynObj;
            var skillEnumerator = _data.EnumeratorSkill;
            while (skillEnumerator.MoveNext())
            {
                int skillId = (int)skillEnumerator.Current;
                skillDynObj = Battle3DManager.getInstance().SkillDynDataMgr.getSkillDynObj(skillId);
                // Skills with no dynamic object, and passive skills, are left out.
                if (null != skillDynObj && !skillDynObj.isPassiveSkill())
                {
                    _listActiveSkillIds.Add(skillId);
                }
            }
        }

        public PlayerDataBase PlayerData
        {
            get { return _data; }
        }

        public void idle()
        {
            if (null != _data)
            {
                BattlePlayerController cont = Battle3DManager.getInstance().BattlePlayerMgr.getBattlePlayerController(_data.idPlayer);
                // Unity's bool conversion is false for a missing or destroyed controller.
                if (cont)
                {
                    if (null != cont.ModelData)
                    {
                        cont.ModelData.idle();
                    }
                    // Unity reports an error when isStopped is set on an agent that is not on a
                    // NavMesh, so the agent is checked first.
                    if (null != cont.NavAgent && cont.NavAgent.isOnNavMesh)
                    {
                        cont.NavAgent.isStopped = true;
                    }
                }
            }
        }

        public void standby()
        {
            if (null != _data)
            {
                BattlePlayerController cont = Battle3DManager.getInstance().BattlePlayerMgr.getBattlePlayerController(_data.idPlayer);
                if (cont)
                {
                    cont.standby(true);
                }
            }
        }

        public bool checkSkillEnd()
        {
            // No data, and likewise no controller, counts as not ended.
            if (_data == null)
            {
                return false;
            }

            BattlePlayerController cont = Battle3DManager.getInstance().BattlePlayerMgr.getBattlePlayerController(_data.idPlayer);
            if (cont)
            {
                // A pending skill request means not ended; only the idle and running states count
                // as ended.
                if (cont.ActionState != EBattlePlayerActionState.eRequestSkill)
                {
                    if (cont.ActionState == EBattlePlayerActionState.eIdle ||
                        cont.ActionState == EBattlePlayerActionState.eRunning)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public int getNearestEnemyTarget()
        {
            // The threat's first target (a taunter above all) comes before the nearest enemy.
            int idThreatTarget = Battle3DManager.getInstance().ThreatDataMgr.getFirstTarget(_data.idPlayer);
            // 0 means no threat target, so the search falls through to the nearest enemy.
            if (idThreatTarget != 0)
            {
                return idThreatTarget;
            }
            if (this._SightRange <= 0)
            {
                return Battle3DManager.getInstance().BattlePlayerMgr.getNearestTargetPlayer(_data.idPlayer, battleServer.database.ETargetSelectType.eEnemy, battleBaseDefine.EBattlePlayerType.eNone, 9999f);
            }
            else
            {
                return Battle3DManager.getInstance().BattlePlayerMgr.getNearestTargetPlayer(_data.idPlayer, battleServer.database.ETargetSelectType.eEnemy, battleBaseDefine.EBattlePlayerType.eNone, _SightRange);
            }
        }

        public float getSkillAtkDistance(int idSkill)
        {
            // Fallback used when the skill has no dynamic object or is passive; active skills
            // return their configured fire distance.
            float fDis = 3f;
            SkillDynamicObject dynData = Battle3DManager.getInstance().SkillDynDataMgr.getSkillDynObj(idSkill);
            if (null != dynData && !dynData.isPassiveSkill())
            {
                return dynData.CfgData.objRange.getFireDistance();
            }
            return fDis;
        }

        /// <summary>
        /// Scans active skills in list order, and the first non-normal skill off cooldown wins when
        /// auto-fire is allowed. Otherwise the last normal attack seen is used. Example with the
        /// list [10 normal, 20 cooling, 30 ready]: the result is 30, and if 30 were cooling too,
        /// the result would be 10.
        /// </summary>
        public void setNextAvailableSkill()
        {
            //遍历对应英雄的技能列表，选出下次最适合使用的技能
            int normalAtkSkill = 0;
            int idSkill = 0;

            SkillDynamicDataManager dynData = Battle3DManager.getInstance().SkillDynDataMgr;
            bool bAutoFireSkillFlag = true;
            // Units in eCamp1 follow the global AutoFireSkill switch; all other camps always
            // auto-fire skills.
            if (_data.UserCamp == EUserCamp.eCamp1)
            {
                bAutoFireSkillFlag = Battle3DManager.getInstance().AutoFireSkill;
            }

            for (int i = 0; i < _listActiveSkillIds.Count; ++i)
            {
                idSkill = _listActiveSkillIds[i];
                SkillDynamicObject skillDynObj = dynData.getSkillDynObj(idSkill);
                if (null != skillDynObj)
                {
                    if (skillDynObj.isNormalAtkSkill())
                    {
                        // With several normal attacks, the last one in the list is kept.
                        normalAtkSkill = idSkill;
                    }
                    else 
                    {
                        if (bAutoFireSkillFlag && !skillDynObj.isCoolingDown())
                        {
                            this._idNextAvailableSkill = idSkill;
                            Debug.Log("setNextAvailableSkill:  " + skillDynObj.idSkillType);
                            return; 
                        }
                    }
                }
            }
            // Stays 0 when the unit has no normal attack and no other skill is ready.
            _idNextAvailableSkill = normalAtkSkill;
        }

        public void KillAllEvent()
        {
            // Raises BATTLE_KILL_ALL with no argument.
            battleBaseDefine.BattleEventsManager.CallEvent(battleBaseDefine.BattleEventID.BATTLE_KILL_ALL, null, false);
        }
    }
}
