/*
 * Selector that keeps one active child and updates only that child. accessCheck picks the first
 * accessible child in list order. When the active child reports eEnd, it is cleared and dropped,
 * so the next access picks again from the top.
 */
using UnityEngine;

namespace battleAI
{
    /*
     * Description：优先级选择节点，根据子节点的选择条件优先选择子节点，一旦选择子节点，则一直会选择自己；
     *              直到子节点的check返回true；
     *              假设优先树为A，B，C，则遍历优先级别为：A->B->C；
     */
    public class AIPriorityNode : AIBaseNode
    {
        protected AIBaseNode _activeNode;

        public AIPriorityNode(AIDataObject aiData, AIConditionNode condition = null)
            : base(EAINodeType.ePriority, aiData, condition)
        {

        }

        /// <summary>
        /// Called again every frame from the root, so _activeNode is re-chosen each time. A
        /// higher-priority child that becomes accessible takes over at once. The child it replaces
        /// is cleared.
        /// </summary>
        public override bool accessCheck()
        {
            foreach (var child in _listChildren)
            {
                if (child.access())
                {
                    if (null != _activeNode && _activeNode != child)
                    {
                        _activeNode.clear();
                    }
                    _activeNode = child;
                    return true;
                }
            }

            // No accessible child: the node is not entered and _activeNode is left as it was.
            return false;
        }

        public override EAINodeStatus update()
        {
            if (null == _activeNode)
            {
                // Nothing was chosen, so the node reports finished at once.
                _eNodeStatus = EAINodeStatus.eEnd;
            }
            else
            {
                _eNodeStatus = _activeNode.update();
            }

            // Only eEnd releases the child; eRunning and eFailed keep it active for the next tick.
            if (EAINodeStatus.eEnd == _eNodeStatus)
            {
                if (null != _activeNode)
                {
                    _activeNode.clear();
                }
                _activeNode = null;
            }
            return _eNodeStatus;
        }

        /// <summary>
        /// Clears the active child's own state as well before forgetting it.
        /// </summary>
        public override void clear()
        {
            if (null != _activeNode)
            {
                _activeNode.clear();
                _activeNode = null;
            }
        }
    }
}
