// Stand-in for the Unity engine: navigation. A NavMeshAgent walks in a straight line to its
// destination at its speed, once a frame; the whole ground counts as the nav mesh, so a path is
// the straight line.
using System.Linq;

namespace UnityEngine.AI
{
    public class NavMeshPath
    {
        public Vector3[] corners { get; internal set; } = new Vector3[0];
    }

    public partial class NavMeshAgent : Behaviour
    {
        static NavMeshAgent() { Engine.OnUpdate += MoveAll; }

        bool m_hasPath;
        public bool isOnNavMesh { get { return enabled && gameObject.activeInHierarchy; } }
        public bool isStopped { get; set; }
        public float radius { get; set; } = 0.5f;
        public float baseOffset { get; set; }
        public float height { get; set; } = 2f;
        public float acceleration { get; set; } = 8f;
        public float speed { get; set; } = 3.5f;
        public float angularSpeed { get; set; } = 120f;
        public float stoppingDistance { get; set; }
        public bool autoBraking { get; set; } = true;
        public bool autoRepath { get; set; } = true;
        public bool updatePosition { get; set; } = true;
        public bool updateRotation { get; set; } = true;
        public Vector3 destination { get; set; }
        public Vector3 velocity { get; private set; }

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            m_hasPath = true;
            return true;
        }

        /// <summary>The straight path to the target, with a corner every half unit along it.</summary>
        public bool CalculatePath(Vector3 target, NavMeshPath path)
        {
            Vector3 from = transform.position;
            int n = Mathf.Max(1, Mathf.CeilToInt(Vector3.Distance(from, target) / 0.5f));
            // Each path gets a corner every half unit along the straight line, so a 2-unit trip
            // gives 5 corners; Unity's path holds only its turning points and returns false when
            // no path exists.
            path.corners = Enumerable.Range(0, n + 1).Select(i => Vector3.Lerp(from, target, i / (float)n)).ToArray();
            return true;
        }

        public void Warp(Vector3 newPosition)
        {
            transform.position = newPosition;
            m_hasPath = false;
            velocity = Vector3.zero;
        }

        static void MoveAll()
        {
            foreach (NavMeshAgent a in Object.FindObjectsOfType(typeof(NavMeshAgent)).Cast<NavMeshAgent>())
                if (a.isActiveAndEnabled) a.Move(Time.deltaTime);
        }

        void Move(float dt)
        {
            if (!m_hasPath || isStopped) { velocity = Vector3.zero; return; }
            Vector3 pos = transform.position;
            Vector3 to = destination - pos;
            to.y = 0f;
            float dist = to.magnitude;
            if (dist <= Mathf.Max(stoppingDistance, 0.0001f)) { velocity = Vector3.zero; if (stoppingDistance <= 0f) m_hasPath = false; return; }
            // The agent moves at full speed from the first frame, ignoring acceleration,
            // autoBraking and angularSpeed, which Unity's agent uses.
            float step = Mathf.Min(speed * dt, dist);
            velocity = to / dist * speed;
            if (updatePosition) transform.position = pos + to / dist * step;
            if (updateRotation) transform.rotation = Quaternion.LookRotation(to);
        }
    }
}
