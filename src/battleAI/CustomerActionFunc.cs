/*
 * Action that calls the supplied delegate once in onEnter. Because the inherited onExecute ends at
 * once, each entry runs the delegate and completes in a single update. A null delegate makes the
 * action do nothing.
 */
using System;
using UnityEngine;

namespace battleAI
{
    public class CustomerActionFunc : AIAction
    {
        private AIPlayerData _aiBattleData;
        private Action _act;

        public CustomerActionFunc(AIPlayerData aiData, Action act = null)
            : base(aiData, null)
        {
            _aiBattleData = aiData;
            if (null != act)
            {
                _act = act;
            }
        }

        public override void onEnter()
        {
            if (null != _act) _act();
        }
    }
}
