using UnityEngine;

namespace network.protobuf
{
    /// <summary>While running, sends the server a tick (CS_CTickRequest) every _interval seconds over ClientNetwork.</summary>
    public class HeartBeat : MonoBehaviour
    {
        public float _interval = 10f;
        private bool _running = false;
        private float _nextTick = 0f;

        /// <summary>Starts ticking again; the first tick goes at the next update.</summary>
        public void ReStart()
        {
            _running = true;
            _nextTick = Time.realtimeSinceStartup;
        }

        public void Stop()
        {
            _running = false;
        }

        void Update()
        {
            if (!_running || Time.realtimeSinceStartup < _nextTick)
                return;
            _nextTick = Time.realtimeSinceStartup + _interval;
            ClientNetwork.Instance.Send((int)ProtoID.CS_CTickRequest, null);
        }
    }
}
