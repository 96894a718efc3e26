/*
 * Abstract leaf node that turns check() into a status: eEnd when it holds and eFailed otherwise.
 * It never takes a precondition of its own.
 */
using battleBaseDefine;


namespace battleAI
{
    public abstract class AIConditionNode : AIBaseNode
    {
        public AIConditionNode(AIDataObject aiData)
            : base(EAINodeType.eCondition, aiData, null)
        {
        }

        public abstract bool check();

        public override EAINodeStatus update()
        {
            EAINodeStatus result = check() ? EAINodeStatus.eEnd : EAINodeStatus.eFailed;
            return result;
        }
    }
}
