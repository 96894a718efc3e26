// Stand-in for the Unity engine: physics. Trigger colliders raise OnTriggerEnter/Stay/Exit from
// box overlaps checked once a frame; raycasts hit box colliders; animation wrap modes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public partial class Collider
    {
        /// <summary>The world-space box around the collider.</summary>
        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
        public Rigidbody attachedRigidbody { get { return gameObject.GetComponentInParent<Rigidbody>(); } }
    }

    public partial class BoxCollider
    {
        static BoxCollider() { Physics.Hook(); }

        public override Bounds bounds
        {
            get
            {
                Vector3 half = size * 0.5f;
                Bounds b = new Bounds(transform.TransformPoint(center), Vector3.zero);
                for (int i = 0; i < 8; i++)
                    b.Encapsulate(transform.TransformPoint(center + new Vector3((i & 1) == 0 ? -half.x : half.x, (i & 2) == 0 ? -half.y : half.y, (i & 4) == 0 ? -half.z : half.z)));
                return b;
            }
        }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public float distance { get; set; }
        public Collider collider { get; set; }
    }

    public static class Physics
    {
        static bool s_hooked;
        static HashSet<(Collider, Collider)> s_contacts = new HashSet<(Collider, Collider)>();

        internal static void Hook()
        {
            if (s_hooked) return;
            s_hooked = true;
            Engine.OnUpdate += TriggerPass;
            Engine.OnReset += () => s_contacts.Clear();
        }

        static bool Live(Collider c) { return c != null && c.enabled && c.gameObject != null && c.gameObject.activeInHierarchy; }

        /// <summary>Pairs of live colliders whose boxes overlap, one of them a trigger and one with a rigidbody.</summary>
        static void TriggerPass()
        {
            Collider[] all = Object.FindObjectsOfType(typeof(BoxCollider)).Cast<Collider>().Where(Live).ToArray();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < all.Length; i++)
                for (int j = i + 1; j < all.Length; j++)
                {
                    Collider a = all[i], b = all[j];
                    if (!(a.isTrigger || b.isTrigger) || (a.attachedRigidbody == null && b.attachedRigidbody == null)) continue;
                    if (a.attachedRigidbody != null && a.attachedRigidbody == b.attachedRigidbody) continue;
                    if (a.bounds.Intersects(b.bounds)) now.Add(a.GetInstanceID() < b.GetInstanceID() ? (a, b) : (b, a));
                }
            foreach (var p in s_contacts.ToArray())
                if (!now.Contains(p)) Send(p, Live(p.Item1) && Live(p.Item2) ? "OnTriggerExit" : null);
            foreach (var p in now) Send(p, s_contacts.Contains(p) ? "OnTriggerStay" : "OnTriggerEnter");
            s_contacts = now;
        }

        static void Send((Collider a, Collider b) p, string message)
        {
            if (message == null) return;
            Notify(p.a, p.b, message);
            Notify(p.b, p.a, message);
        }

        static void Notify(Collider self, Collider other, string message)
        {
            if (self == null || self.gameObject == null) return;
            self.gameObject.SendMessage(message, other, SendMessageOptions.DontRequireReceiver);
            Rigidbody rb = self.attachedRigidbody;
            if (rb != null && rb.gameObject != self.gameObject) rb.gameObject.SendMessage(message, other, SendMessageOptions.DontRequireReceiver);
        }

        /// <summary>The nearest box collider along the ray.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            float best = float.MaxValue;
            foreach (Collider c in Object.FindObjectsOfType(typeof(BoxCollider)).Cast<Collider>().Where(Live))
                if (c.bounds.IntersectRay(new Ray(origin, direction), out float d) && d < best)
                {
                    best = d;
                    hitInfo = new RaycastHit { point = origin + direction.normalized * d, distance = d, collider = c };
                }
            return hitInfo.collider != null;
        }
    }

    public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }
}
