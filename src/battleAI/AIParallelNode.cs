/*
 * Composite that updates all of its children in one call. It may run only when every child is
 * accessible. In eAnd mode each child is updated until it returns eEnd, and its index is then
 * recorded so it is skipped on later calls. The node reports eEnd once every child has ended and
 * then starts a fresh round. In eOr mode the node returns eEnd as soon as any child ends in a
 * pass, and children after that child are not updated in that pass.
 */
using System.Collections.Generic;

namespace battleAI
{
    /*
     * Description：若是AND，本节点的所有子节点同时均返回End的情况下，才check为true；
     *              若是OR，本节点的所有子节点存在只要有一个节点check为true那么就返回true；
     */
    public class AIParallelNode : AIBaseNode
    {
        private EAIParallelLogicType _eLogicType;
        /// <summary>
        /// Indexes into _listChildren of the children that have already ended in the current eAnd
        /// round.
        /// </summary>
        private List<int> _listEndNodeIndexes = new List<int>();

        public AIParallelNode(AIDataObject aiData, EAIParallelLogicType eLogicType, AIConditionNode condition = null)
            : base(EAINodeType.ePriority, aiData, condition)
        {
            _eLogicType = eLogicType;
        }

        public override bool accessCheck()
        {
            // Calls each child's full access, so composite children also pick their active child
            // here.
            foreach (var child in _listChildren)
            {
                if (!child.access())
                {
                    return false;
                }
            }

            return true;
        }

        public override EAINodeStatus update()
        {
            for (int i = 0; i < _listChildren.Count; ++i)
            {
                if (EAIParallelLogicType.eAnd == _eLogicType)
                {
                    // Example with three children: if child 1 ends on the first call, the second
                    // call updates only children 0 and 2.
                    if (!_listEndNodeIndexes.Contains(i))
                    {
                        EAINodeStatus status = _listChildren[i].update();
                        if (EAINodeStatus.eEnd == status)
                        {
                            _listEndNodeIndexes.Add(i);
                        }
                    }
                }
                else if (EAIParallelLogicType.eOr == _eLogicType)
                {
                    // eRunning and eFailed from a child are both ignored in this mode; only eEnd
                    // counts.
                    EAINodeStatus status = _listChildren[i].update();
                    if (EAINodeStatus.eEnd == status)
                    {
                        return EAINodeStatus.eEnd;
                    }
                }
            }

            // In eOr mode the list stays empty, so this is true only when there are no children.
            // In eAnd mode with three children, ended indexes {0,1,2} give 3 == 3, so the list is
            // cleared and the node reports eEnd.
            if (_listChildren.Count == _listEndNodeIndexes.Count)
            {
                _listEndNodeIndexes.Clear();
                return EAINodeStatus.eEnd;
            }

            return EAINodeStatus.eRunning;
        }

        public override void removeNode(AIBaseNode node)
        {
            if (EAIParallelLogicType.eAnd == _eLogicType)
            {
                // IndexOf returns -1 for a node that is not a child, and -1 is never in the ended
                // set.
                int idx = _listChildren.IndexOf(node);
                if (_listEndNodeIndexes.Contains(idx))
                {
                    _listEndNodeIndexes.Remove(idx);
                }
            }
            base.removeNode(node);
        }

        /// <summary>
        /// Clears every child too, so an interrupted parallel branch restarts each child's
        /// lifecycle.
        /// </summary>
        public override void clear()
        {
            if (EAIParallelLogicType.eAnd == _eLogicType)
            {
                _listEndNodeIndexes.Clear();
            }
            foreach (var child in _listChildren)
            {
                child.clear();
            }
        }
    }
}
