/*
 * Base type for every behaviour-tree node. It holds the data object given at construction, an
 * optional precondition node, a child list and a validity flag. The scheduler and composite
 * parents drive a node in two steps: access() decides whether it may run, then update() advances
 * it and reports eRunning, eEnd or eFailed. Composite subclasses override accessCheck and update
 * to pick and tick children. Leaf subclasses override the lifecycle hooks instead.
 */
using System.Collections.Generic;

namespace battleAI
{
    public class AIBaseNode
    {
        protected string _strName = string.Empty;
        protected EAINodeType _eNodeType;
        protected AIConditionNode _preCondition;
        /// <summary>
        /// Data object shared with the node; condition and action subclasses cast it to
        /// AIPlayerData.
        /// </summary>
        protected AIDataObject oe;

        protected EAINodeStatus _eNodeStatus = EAINodeStatus.eEnd;
        protected List<AIBaseNode> _listChildren = new List<AIBaseNode>();
        protected bool _valid = true;

        public AIBaseNode(EAINodeType eType, AIDataObject aiData, AIConditionNode condition)
        {
            oe = aiData;
            _preCondition = condition;
        }

        public string Name
        {
            get { return _strName; }
        }

        public EAINodeType NodeType
        {
            get { return _eNodeType; }
        }

        public EAINodeStatus Status
        {
            get { return _eNodeStatus; }
        }

        public bool Valid
        {
            set { _valid = value; }
            get { return _valid; }
        }

        /// <summary>
        /// A node built without a condition always passes this step.
        /// </summary>
        public virtual bool checkPreCondtion()
        {
            if (null == _preCondition)
            {
                return true;
            }
            return _preCondition.check();
        }

        public virtual bool accessCheck()
        {
            return true;
        }

        public bool access()
        {
            // The && short-circuits, so accessCheck runs only after the precondition passes. This
            // matters because composite accessCheck overrides also select their active child as a
            // side effect.
            return checkPreCondtion() && accessCheck();
        }

        public virtual EAINodeStatus update()
        {
            return EAINodeStatus.eEnd;
        }

        /// <summary>
        /// Null is ignored, duplicates are kept, and children are updated in the order they were
        /// added.
        /// </summary>
        public virtual void addNode(AIBaseNode node)
        {
            if (null != node)
            {
                _listChildren.Add(node);
            }
        }

        public virtual void removeNode(AIBaseNode node)
        {
            if (null != node)
            {
                // List.Remove drops only the first occurrence of a child added more than once.
                _listChildren.Remove(node);
            }
        }

        public virtual void clear()
        {

        }

        public string nodeName()
        {
            // Returns the runtime type's full name, not the _strName field.
            string strName = GetType().FullName;
            return strName;
        }
    }
}
