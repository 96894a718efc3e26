/*
 * Leaf node of the behaviour tree that runs a three-step lifecycle. onEnter runs once, onExecute
 * runs on each update until it reports eActionEnd, and then onExit runs. The node then resets to
 * ready, so its next update begins the cycle again. Subclasses override the three hooks. The
 * default onExecute ends at once, so a bare action finishes within a single update call.
 */
namespace battleAI
{
    public class AIAction : AIBaseNode
    {
        private EAIActionStatus _eActionStatus;


        public AIAction(AIDataObject aiData, AIConditionNode condition = null)
               : base(EAINodeType.eAction, aiData, condition)
        {

        }

        public virtual void onEnter()
        {

        }

        public virtual void onExit()
        {

        }

        public virtual EAIActionStatus onExecute()
        {
            return EAIActionStatus.eActionEnd;
        }

        public override EAINodeStatus update()
        {
            EAINodeStatus status = EAINodeStatus.eRunning;

            // The three checks are separate ifs, not else-ifs, so one call can enter, execute and
            // exit. With the default onExecute: ready, then onEnter, then running, then
            // eActionEnd, then onExit, and the call returns eEnd.
            if (EAIActionStatus.eActionReady == _eActionStatus)
            {
                onEnter();
                _eActionStatus = EAIActionStatus.eActionRunning;
            }

            if (EAIActionStatus.eActionRunning == _eActionStatus)
            {
                _eActionStatus = onExecute();
            }

            if (EAIActionStatus.eActionEnd == _eActionStatus)
            {
                onExit();
                status = EAINodeStatus.eEnd;
                // Returning to ready makes the next update call onEnter again, which restarts the
                // action from scratch.
                _eActionStatus = EAIActionStatus.eActionReady;
            }

            return status;
        }

        public override void addNode(AIBaseNode node)
        {
            Utils.LogSys.LogError(" Cannot add a node into action");
        }

        public override void removeNode(AIBaseNode node)
        {
            Utils.LogSys.LogError(" Cannot remove a node from action");
        }

        /// <summary>
        /// Only rewinds the lifecycle; onExit is not called here, so subclasses that must stop
        /// movement call it themselves in their own clear.
        /// </summary>
        public override void clear()
        {
            _eActionStatus = EAIActionStatus.eActionReady;
        }
    }
}
