/*
 * Unity component that keeps one behaviour-tree root per player id and ticks every valid,
 * accessible root once per frame in Update. Trees are registered with addToAIOrderCenter; the two
 * construct methods build a hero tree and a monster tree this way. Each tree shares one
 * AIPlayerData, so values one node writes (chosen skill, reached target) are read by later nodes.
 * A single player's tree is paused through its Valid flag, while EnableAI toggles the whole
 * GameObject, which stops Unity from calling Update at all.
 */
using System.Collections.Generic;
using Utils;
using UnityEngine;
using battleBaseDefine;
using battleServer.player;
using battleClient.playerControl;

namespace battleAI
{
    public class AIOrderCenter : MonoBehaviour
    {
        /// <summary>
        /// 用于存DataCenter的索引
        /// </summary>
        private Dictionary<int, AIBaseNode> _dictAIOrderSet = new Dictionary<int, AIBaseNode>();
        /// <summary>
        /// Reassigned at the start of every Update; it is held as a field only, not reused across
        /// frames.
        /// </summary>
        private Dictionary<int, AIBaseNode>.Enumerator _en;

        public bool EnableAI
        {
            // Deactivating the GameObject stops Unity calling Update, which pauses every
            // registered tree at once.
            set { if (null != this.gameObject) this.gameObject.SetActive(value); }
            get { return (null != this.gameObject && this.gameObject.activeSelf); }
        }

        public void addToAIOrderCenter(int idPlayer, AIBaseNode aiNode)
        {
            // The indexer overwrites, so registering a second tree for the same player replaces
            // the first.
            _dictAIOrderSet[idPlayer] = aiNode;
        }

        public void removeFromAIOrderCenter(int idPlayer)
        {
            if (_dictAIOrderSet.ContainsKey(idPlayer))
            {
                _dictAIOrderSet.Remove(idPlayer);
            }
        }

        public void clear()
        {
            _dictAIOrderSet.Clear();
        }

        /// <summary>
        /// Unknown ids are ignored. An invalid root stays registered but is skipped by Update until
        /// it is made valid again.
        /// </summary>
        public void setPlayerAIActive(int idPlayer, bool bValue)
        {
            if (_dictAIOrderSet.ContainsKey(idPlayer))
            {
                _dictAIOrderSet[idPlayer].Valid = bValue;
            }
        }

        private void Update()
        {
            // The loop is bounded by Count and steps the enumerator once per pass, so each root is
            // visited once per frame in dictionary order.
            _en = _dictAIOrderSet.GetEnumerator();
            for (int i = 0; i < _dictAIOrderSet.Count; ++i )
            {
                if (_en.MoveNext())
                {
                    // Valid is tested first, so a paused tree's preconditions are never evaluated.
                    // access() runs before update() so that composite nodes pick their active
                    // child first. The returned status is ignored, so a finished root is simply
                    // ticked again next frame.
                    if (_en.Current.Value.Valid && _en.Current.Value.access())
                    {
                        _en.Current.Value.update();
                    }
                }
            }
        }


        #region 示例函数
        /// <summary>
        /// Root priority order: victory standby, then the attempt-skill sequence, then the
        /// enemy-in-sight chain of choosing a skill, moving into range and casting, and finally a
        /// standby fallback with no precondition.
        /// </summary>
        public AIBaseNode constructHeroCommonAIBehaviourTree(PlayerDataBase data)
        {
            #region 示例序列化树

            // One data object for the whole tree, so the skill chosen by setNextAvailableSkill is
            // what the move and cast nodes read.
            AIPlayerData aiData = new AIPlayerData(data);

            //决策树的根节点
            AIBaseNode rootNode = new AIPriorityNode(aiData);

            //条件节点
            CheckEnemyInSight chkTargetInSightIsTrue = new CheckEnemyInSight(aiData, EConditionCheckType.eTrue);
            CheckEnemyInSight chkTargetInSightIsFalse = new CheckEnemyInSight(aiData, EConditionCheckType.eFalse);
            CheckVictory chkWhetherVictory = new CheckVictory(aiData);

            //判断胜利后，停止行动
            AISequenceNode winSequenceNode = new AISequenceNode(aiData, chkWhetherVictory);
            // Once any camp has won, this first branch wins the root's selection on every frame.
            winSequenceNode.addNode(new Standby(aiData, null));
            rootNode.addNode(winSequenceNode);

            //攻击技能-优先-节点
            AISequenceNode atkSkillNode = new AISequenceNode(aiData, new CheckAttemptSkill(aiData));
            atkSkillNode.addNode(new Standby(aiData, null));
            atkSkillNode.addNode(new UseSpecificAttemptSkill(aiData));
            rootNode.addNode(atkSkillNode);

            AIPriorityNode priorityNodeLv3 = new AIPriorityNode(aiData);
            // Gated on a live enemy target; its three steps run one per tick through the sequence.
            AISequenceNode sequenceNodeLv4 = new AISequenceNode(aiData, chkTargetInSightIsTrue);
            // Runs on enter, so the chosen skill is set before MoveToNextAvailableSkillTarget
            // reads that skill's range.
            sequenceNodeLv4.addNode(new CustomerActionFunc(aiData, aiData.setNextAvailableSkill));
            sequenceNodeLv4.addNode(new MoveToNextAvailableSkillTarget(aiData));
            sequenceNodeLv4.addNode(new UseNextAvailableSkill(aiData));
            priorityNodeLv3.addNode(sequenceNodeLv4);
            rootNode.addNode(priorityNodeLv3);
            //顺序将原则一，二，三节点加入树中

            Standby standby = new Standby(aiData, null);
            // Added last, so the root falls back to it only when no earlier branch is accessible.
            rootNode.addNode(standby);
            //添加进AI控制器

            addToAIOrderCenter(data.idPlayer, rootNode);
            return rootNode;
            #endregion
        }

        /// <summary>
        /// Same shape as the hero tree without the attempt-skill branch.
        /// </summary>
        public AIBaseNode constructMonsterCommonAIBehaviourTree(PlayerDataBase data)
        {
            #region 示例序列化树
            AIPlayerData aiData = new AIPlayerData(data);
            // A sight range of 0 makes getNearestEnemyTarget search with its fixed 9999 range
            // instead.
            aiData._SightRange = 0;
            //决策树的根节点
            AIBaseNode rootNode = new AIPriorityNode(aiData);

            //条件节点
            CheckEnemyInSight chkTargetInSightIsTrue = new CheckEnemyInSight(aiData, EConditionCheckType.eTrue);
            CheckEnemyInSight chkTargetInSightIsFalse = new CheckEnemyInSight(aiData, EConditionCheckType.eFalse);
            CheckVictory chkWhetherVictory = new CheckVictory(aiData);

            //判断胜利后，停止行动
            AISequenceNode winSequenceNode = new AISequenceNode(aiData, chkWhetherVictory);
            winSequenceNode.addNode(new Standby(aiData, null));
            rootNode.addNode(winSequenceNode);

            AIPriorityNode priorityNodeLv3 = new AIPriorityNode(aiData);
            AISequenceNode sequenceNodeLv4 = new AISequenceNode(aiData, chkTargetInSightIsTrue);
            sequenceNodeLv4.addNode(new CustomerActionFunc(aiData, aiData.setNextAvailableSkill));
            sequenceNodeLv4.addNode(new MoveToNextAvailableSkillTarget(aiData));
            sequenceNodeLv4.addNode(new UseNextAvailableSkill(aiData));
            priorityNodeLv3.addNode(sequenceNodeLv4);
            rootNode.addNode(priorityNodeLv3);
            //顺序将原则一，二，三节点加入树中

            Standby standby = new Standby(aiData, null);
            rootNode.addNode(standby);
            //添加进AI控制器
            addToAIOrderCenter(data.idPlayer, rootNode);
            return rootNode;
            #endregion
        }
        #endregion
    }
}
