/*
 * Composite that runs its children one after another. The first child must be accessible for the
 * sequence to start. Each update ticks the current child. When that child ends, the sequence moves
 * to the next child and reports eRunning; after the last child it resets and reports eEnd. Once
 * started, only the active child's accessCheck is consulted, not its precondition.
 */
namespace battleAI
{
    /*
     * Description：顺序选择节点，假设有顺序树为A，B，C，最终执行的优先顺序为：A->B->C
     */
    public class AISequenceNode : AIBaseNode
    {
        protected AIBaseNode _activeNode;
        private int _nActiveIndex = -1;

        public AISequenceNode(AIDataObject aiData, AIConditionNode condition)
                : base(EAINodeType.eSequence, aiData, condition)
        {

        }

        public override bool accessCheck()
        {
            bool bRes = true;
            if (null == _activeNode)
            {
                // Requires at least one child; an empty list throws here.
                bRes = _listChildren[0].access();
                if (bRes)
                {
                    _activeNode = _listChildren[0];
                    _nActiveIndex = 0;
                }

                return bRes;
            }

            // Uses accessCheck rather than access, so the preconditions of the second and later
            // children are never tested.
            bRes = _activeNode.accessCheck();

            return bRes;
        }

        public override EAINodeStatus update()
        {
            // Relies on accessCheck having set _activeNode earlier in the same frame.
            EAINodeStatus eStatus = _activeNode.update();
            if (EAINodeStatus.eEnd == eStatus)
            {
                // Example with three children: when child 2 ends, the index becomes 3, 3 >= 3, so
                // the sequence resets and returns eEnd.
                ++_nActiveIndex;

                if (_nActiveIndex >= _listChildren.Count)
                {
                    _activeNode.clear();
                    _activeNode = null;
                    _nActiveIndex = -1;
                }
                else
                {
                    _activeNode.clear();
                    _activeNode = _listChildren[_nActiveIndex];
                    // Reporting eRunning keeps the parent on this sequence; the next child first
                    // runs on the following tick.
                    eStatus = EAINodeStatus.eRunning;
                }
            }

            return eStatus;
        }

        public override void clear()
        {
            if (null != _activeNode)
            {
                _activeNode = null;
                _nActiveIndex = -1;
            }

            // Every child is cleared, not only the active one, so a restarted sequence begins each
            // child from ready.
            foreach (var child in _listChildren)
            {
                child.clear();
            }
        }
    }
}
