// Stand-in for the Unity engine: objects, game objects, components, transforms and the MonoBehaviour lifecycle.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

    public partial class Object
    {
        static int s_nextId;
        readonly int m_id = ++s_nextId;
        internal bool m_destroyed;
        string m_name;
        public virtual string name { get { return m_name; } set { m_name = value; } }
        public int GetInstanceID() { return m_id; }
        public override int GetHashCode() { return m_id; }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && IsNull(this); }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_destroyed; }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t) { if (!IsNull(obj)) Engine.ScheduleDestroy(obj, t); }
        public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }
        /// <summary>
        /// The allowDestroyingAssets flag is ignored here, so assets are destroyed too; Unity
        /// refuses to destroy an asset unless it is true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) { if (!IsNull(obj)) obj.DestroyNow(); }
        public static void DontDestroyOnLoad(Object target) { GameObject go = target as GameObject ?? (target as Component)?.gameObject; if (go != null) go.transform.root.gameObject.m_dontDestroy = true; }

        internal virtual void DestroyNow() { m_destroyed = true; }

        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Instantiate((Object)original, parent, false); }
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object { return (T)Instantiate((Object)original, parent, worldPositionStays); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Instantiate((Object)original, position, rotation); }
        public static Object Instantiate(Object original) { return Instantiate(original, null, false); }
        public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = original as GameObject ?? (original as Component)?.gameObject;
            if (srcGo == null)
            {
                // A shallow copy: arrays, lists and other reference-type fields stay shared with
                // the original, whereas Unity copies the serialized data.
                Object copy = (Object)original.MemberwiseClone();
                copy.m_name = original.name + "(Clone)";
                return copy;
            }
            GameObject clone = GameObject.Clone(srcGo, parent, instantiateInWorldSpace);
            if (original is GameObject) return clone;
            int index = Array.IndexOf(srcGo.m_components.ToArray(), original);
            return clone.m_components[index];
        }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Instantiate(original, position, rotation, null); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent)
        {
            // Awake and OnEnable of an active copy run inside this call, before the position and
            // rotation below are set; in Unity they already see the given pose.
            Object result = Instantiate(original, parent, false);
            Transform t = result as Transform ?? (result as GameObject)?.transform ?? (result as Component)?.transform;
            if (t != null) { t.position = position; t.rotation = rotation; }
            return result;
        }

        public static Object FindObjectOfType(Type type) { return FindObjectsOfType(type).FirstOrDefault(); }
        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static T[] FindObjectsOfType<T>() where T : Object { return FindObjectsOfType(typeof(T)).Cast<T>().ToArray(); }
        public static Object[] FindObjectsOfType(Type type)
        {
            var found = new List<Object>();
            foreach (GameObject go in Engine.SceneObjects())
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) found.Add(go);
                foreach (Component c in go.m_components)
                    if (type.IsInstanceOfType(c) && !(c is Behaviour b && !b.enabled)) found.Add(c);
            }
            return found.ToArray();
        }
    }

    public partial class GameObject : Object
    {
        internal readonly List<Component> m_components = new List<Component>();
        internal bool m_activeSelf = true;
        internal bool m_isAsset;
        internal bool m_dontDestroy;
        Transform m_transform;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false) { }
        public GameObject(string name, params Type[] components) : this(name, false)
        {
            foreach (Type t in components) AddComponent(t);
        }
        internal GameObject(string name, bool asset)
        {
            this.name = name;
            m_isAsset = asset || Engine.BuildingAsset;
            m_transform = new Transform();
            Attach(m_transform);
            if (!m_isAsset) Engine.Register(this);
        }

        public Transform transform { get { return m_transform; } }
        public GameObject gameObject { get { return this; } }
        public int layer { get; set; }
        public string tag { get; set; } = "Untagged";
        public bool isStatic { get; set; }
        public bool activeSelf { get { return m_activeSelf; } }
        public bool activeInHierarchy { get { return m_activeSelf && !m_isAsset && !m_destroyed && (m_transform.parent == null || m_transform.parent.gameObject.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            if (m_activeSelf == value) return;
            bool before = activeInHierarchy;
            m_activeSelf = value;
            bool after = activeInHierarchy;
            if (before != after) PropagateActive(after);
        }

        internal void PropagateActive(bool active)
        {
            if (active)
            {
                foreach (Component c in m_components.ToArray()) (c as MonoBehaviour)?.OnBecameActive();
                foreach (Transform child in m_transform.m_children.ToArray()) if (child.gameObject.m_activeSelf) child.gameObject.PropagateActive(true);
            }
            else
            {
                foreach (Transform child in m_transform.m_children.ToArray()) if (child.gameObject.m_activeSelf) child.gameObject.PropagateActive(false);
                foreach (Component c in m_components.ToArray()) (c as MonoBehaviour)?.OnBecameInactive();
            }
        }

        internal void Attach(Component c)
        {
            c.m_gameObject = this;
            c.name = name;
            m_components.Add(c);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type componentType)
        {
            if (typeof(Transform).IsAssignableFrom(componentType))
            {
                if (componentType.IsInstanceOfType(m_transform)) return m_transform;
                Transform nt = (Transform)Activator.CreateInstance(componentType, true);
                m_transform.ReplaceWith(nt);
                m_components[m_components.IndexOf(m_transform)] = nt;
                nt.m_gameObject = this; nt.name = name;
                m_transform = nt;
                return nt;
            }
            foreach (RequireComponent rc in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (Type req in new[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
                    if (req != null && GetComponent(req) == null) AddComponent(req);
            Component c = (Component)CreateComponent(componentType);
            Attach(c);
            (c as MonoBehaviour)?.OnAdded();
            return c;
        }

        /// <summary>A component class with no parameterless constructor is made through the one it has, with default arguments.</summary>
        static object CreateComponent(Type t)
        {
            BindingFlags any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            if (t.GetConstructor(any, null, Type.EmptyTypes, null) != null) return Activator.CreateInstance(t, true);
            ConstructorInfo ctor = t.GetConstructors(any)[0];
            return ctor.Invoke(ctor.GetParameters().Select(p => p.HasDefaultValue ? p.DefaultValue : p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null).ToArray());
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type) { return m_components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.m_destroyed); }
        public T[] GetComponents<T>() { return GetComponents(typeof(T)).Cast<T>().ToArray(); }
        public Component[] GetComponents(Type type) { return m_components.Where(c => type.IsInstanceOfType(c) && !c.m_destroyed).ToArray(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return GetComponentsInChildren<T>(includeInactive).FirstOrDefault(); }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return GetComponentsInChildren(typeof(T), includeInactive).Cast<T>().ToArray(); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            var list = new List<Component>();
            Collect(this, type, includeInactive, list);
            return list.ToArray();
        }
        static void Collect(GameObject go, Type type, bool includeInactive, List<Component> list)
        {
            // Only each object's own active flag is checked, so components below an inactive
            // parent are still returned when this starts there; Unity checks activeInHierarchy.
            if (!includeInactive && !go.m_activeSelf) return;
            list.AddRange(go.GetComponents(type));
            foreach (Transform child in go.m_transform.m_children) Collect(child.gameObject, type, includeInactive, list);
        }
        public T GetComponentInParent<T>() { return GetComponentsInParent<T>().FirstOrDefault(); }
        public T[] GetComponentsInParent<T>() { return GetComponentsInParent<T>(false); }
        public T[] GetComponentsInParent<T>(bool includeInactive) { return GetComponentsInParent(typeof(T), includeInactive).Cast<T>().ToArray(); }
        public Component[] GetComponentsInParent(Type type, bool includeInactive)
        {
            var list = new List<Component>();
            for (Transform t = m_transform; t != null; t = t.parent)
                if (includeInactive || t.gameObject.activeInHierarchy) list.AddRange(t.gameObject.GetComponents(type));
            return list.ToArray();
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            foreach (Component c in m_components.ToArray())
                if (c is MonoBehaviour mb && Engine.CallMessage(mb, methodName, value)) received = true;
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        /// <summary>Finds an active object by name, or by a path "A/B/C" from a root object.</summary>
        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            if (name.Contains("/"))
            {
                string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
                foreach (GameObject root in Engine.SceneObjects().Where(g => g.transform.parent == null && g.name == parts[0] && g.activeInHierarchy))
                {
                    Transform t = root.transform.Find(parts[1]);
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            return Engine.SceneObjects().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }

        internal override void DestroyNow()
        {
            if (m_destroyed) return;
            bool wasActive = activeInHierarchy;
            foreach (Transform child in m_transform.m_children.ToArray()) child.gameObject.DestroyNow();
            foreach (Component c in m_components.ToArray()) c.DestroyComponent(wasActive);
            m_transform.SetParentInternal(null);
            base.DestroyNow();
            Engine.Unregister(this);
        }

        /// <summary>Copies a hierarchy and its components' fields; references inside the hierarchy point at the copies.</summary>
        internal static GameObject Clone(GameObject src, Transform parent, bool worldPositionStays)
        {
            var map = new Dictionary<Object, Object>();
            var pending = new List<(Component from, Component to)>();
            GameObject copy = CloneShape(src, map, pending);
            copy.name = src.name + "(Clone)";
            foreach (var p in pending) CopyFields(p.from, p.to, map);
            if (parent != null) copy.transform.SetParent(parent, worldPositionStays);
            if (copy.activeInHierarchy) copy.PropagateActive(true);
            return copy;
        }
        static GameObject CloneShape(GameObject src, Dictionary<Object, Object> map, List<(Component, Component)> pending)
        {
            var go = new GameObject(src.name, false);
            go.m_activeSelf = src.m_activeSelf;
            go.layer = src.layer; go.tag = src.tag; go.isStatic = src.isStatic;
            map[src] = go;
            if (src.m_transform.GetType() != typeof(Transform)) go.AddComponent(src.m_transform.GetType());
            go.m_transform.CopyLocal(src.m_transform);
            map[src.m_transform] = go.m_transform;
            pending.Add((src.m_transform, go.m_transform));
            go.m_activeSelf = false;
            foreach (Component c in src.m_components)
            {
                if (c is Transform || c.m_destroyed) continue;
                Component nc = (Component)Activator.CreateInstance(c.GetType(), true);
                go.Attach(nc);
                if (nc is MonoBehaviour mb) mb.MarkAdded();
                map[c] = nc;
                pending.Add((c, nc));
            }
            foreach (Transform child in src.m_transform.m_children)
            {
                GameObject cc = CloneShape(child.gameObject, map, pending);
                cc.m_transform.SetParentInternal(go.m_transform);
            }
            go.m_activeSelf = src.m_activeSelf;
            return go;
        }
        /// <summary>Copies what Unity serializes: public or [SerializeField] fields of serializable types.</summary>
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != typeof(Transform); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (Serialized(f) && CloneValue(f.GetValue(from), map, 0) is var nv && nv != Skip) f.SetValue(to, nv);
            if (from is Behaviour fb) ((Behaviour)to).m_enabled = fb.m_enabled;
        }
        static bool Serialized(FieldInfo f)
        {
            // The engine's own components keep their settings in properties: those are copied too.
            bool engineProperty = !typeof(MonoBehaviour).IsAssignableFrom(f.DeclaringType) && f.Name.EndsWith("k__BackingField");
            return (f.IsPublic || f.IsDefined(typeof(SerializeField), true) || engineProperty) && !f.IsNotSerialized && !f.IsInitOnly
                && !typeof(Delegate).IsAssignableFrom(f.FieldType);
        }
        static readonly object Skip = new object();
        static object CloneValue(object v, Dictionary<Object, Object> map, int depth)
        {
            if (v == null || depth > 8) return v;
            if (v is Object o) return map.TryGetValue(o, out Object m) ? m : o;
            Type t = v.GetType();
            if (t.IsPrimitive || t.IsEnum || v is string || v is Delegate) return v;
            if (v is Array arr)
            {
                var na = (Array)arr.Clone();
                for (int i = 0; i < na.Length; i++) { object e = CloneValue(na.GetValue(i), map, depth + 1); na.SetValue(e == Skip ? null : e, i); }
                return na;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var nl = (IList)Activator.CreateInstance(t);
                foreach (object e in (IList)v) { object ne = CloneValue(e, map, depth + 1); nl.Add(ne == Skip ? null : ne); }
                return nl;
            }
            if (t.IsValueType) return v;
            if (!t.IsSerializable || t.Namespace == "System.Collections.Generic" || t.Namespace == "System.Collections") return Skip;
            object copy = Activator.CreateInstance(t, true);
            foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                if (!f.IsNotSerialized && CloneValue(f.GetValue(v), map, depth + 1) is var fv && fv != Skip) f.SetValue(copy, fv);
            return copy;
        }
    }

    public partial class Component : Object
    {
        internal GameObject m_gameObject;
        public GameObject gameObject { get { return m_gameObject; } }
        public Transform transform { get { return m_gameObject?.transform; } }
        public override string name { get { return m_gameObject != null ? m_gameObject.name : base.name; } set { if (m_gameObject != null) m_gameObject.name = value; else base.name = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
        public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
        public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return gameObject.GetComponentsInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }
        public T[] GetComponentsInParent<T>() { return gameObject.GetComponentsInParent<T>(); }

        internal override void DestroyNow()
        {
            if (m_destroyed) return;
            // Destroying a Transform here destroys its whole game object; Unity refuses to destroy
            // a Transform and logs an error instead.
            if (this is Transform) { gameObject.DestroyNow(); return; }
            DestroyComponent(gameObject != null && gameObject.activeInHierarchy);
        }
        internal virtual void DestroyComponent(bool wasActive)
        {
            m_gameObject?.m_components.Remove(this);
            m_destroyed = true;
        }
    }

    public partial class Behaviour : Component
    {
        internal bool m_enabled = true;
        public bool enabled
        {
            get { return m_enabled; }
            set
            {
                if (m_enabled == value) return;
                m_enabled = value;
                (this as MonoBehaviour)?.OnEnabledChanged(value);
            }
        }
        public bool isActiveAndEnabled { get { return m_enabled && gameObject != null && gameObject.activeInHierarchy; } }
    }

    public partial class MonoBehaviour : Behaviour
    {
        internal bool m_added, m_awoken, m_started, m_enabledCalled;
        internal readonly List<Coroutine> m_coroutines = new List<Coroutine>();
        internal readonly List<Engine.InvokeEntry> m_invokes = new List<Engine.InvokeEntry>();

        internal void MarkAdded() { m_added = true; }
        internal void OnAdded()
        {
            m_added = true;
            if (gameObject.activeInHierarchy) OnBecameActive();
        }
        internal void OnBecameActive()
        {
            if (!m_added || m_destroyed) return;
            if (!m_awoken)
            {
                m_awoken = true;
                Engine.CallMessage(this, "Awake", null);
                if (m_destroyed || !gameObject.activeInHierarchy) return;
            }
            if (m_enabled && !m_enabledCalled)
            {
                m_enabledCalled = true;
                Engine.CallMessage(this, "OnEnable", null);
                if (!m_started) Engine.QueueStart(this);
            }
        }
        internal void OnBecameInactive()
        {
            if (m_enabledCalled)
            {
                m_enabledCalled = false;
                Engine.CallMessage(this, "OnDisable", null);
            }
            StopAllCoroutines();
        }
        internal void OnEnabledChanged(bool value)
        {
            if (!m_added || gameObject == null || !gameObject.activeInHierarchy) return;
            if (value) OnBecameActive();
            else if (m_enabledCalled) { m_enabledCalled = false; Engine.CallMessage(this, "OnDisable", null); }
        }
        internal override void DestroyComponent(bool wasActive)
        {
            if (m_destroyed) return;
            if (m_enabledCalled) { m_enabledCalled = false; Engine.CallMessage(this, "OnDisable", null); }
            StopAllCoroutines();
            CancelInvoke();
            if (m_awoken) Engine.CallMessage(this, "OnDestroy", null);
            base.DestroyComponent(wasActive);
        }

        // Coroutines
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            var co = new Coroutine(this, routine, null);
            m_coroutines.Add(co);
            co.Step();
            return co;
        }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = Engine.FindMethod(GetType(), methodName);
            if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
            var routine = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
            Coroutine co = StartCoroutine(routine);
            if (co != null) co.m_methodName = methodName;
            return co;
        }
        public void StopAllCoroutines() { foreach (Coroutine c in m_coroutines.ToArray()) c.Stop(); }

        // Invoke
        public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, -1f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            m_invokes.Add(new Engine.InvokeEntry { method = methodName, due = Time.time + Mathf.Max(0f, time), repeat = repeatRate });
            Engine.TrackInvokes(this);
        }
        public void CancelInvoke() { m_invokes.Clear(); }
        public void CancelInvoke(string methodName) { m_invokes.RemoveAll(i => i.method == methodName); }
    }

    public partial class Transform : Component, IEnumerable
    {
        internal Transform m_parent;
        internal readonly List<Transform> m_children = new List<Transform>();
        Vector3 m_localPosition = Vector3.zero;
        Quaternion m_localRotation = Quaternion.identity;
        Vector3 m_localScale = Vector3.one;

        protected internal Transform() { }

        internal void ReplaceWith(Transform other)
        {
            other.CopyLocal(this);
            other.m_parent = m_parent;
            if (m_parent != null) m_parent.m_children[m_parent.m_children.IndexOf(this)] = other;
            foreach (Transform c in m_children) { c.m_parent = other; other.m_children.Add(c); }
            m_children.Clear();
            m_destroyed = true;
        }
        internal void CopyLocal(Transform src) { m_localPosition = src.m_localPosition; m_localRotation = src.m_localRotation; m_localScale = src.m_localScale; }

        public Vector3 localPosition { get { return m_localPosition; } set { m_localPosition = value; } }
        public Quaternion localRotation { get { return m_localRotation; } set { m_localRotation = value; } }
        public Vector3 localScale { get { return m_localScale; } set { m_localScale = value; } }
        public Vector3 localEulerAngles { get { return m_localRotation.eulerAngles; } set { m_localRotation = Quaternion.Euler(value); } }

        public Matrix4x4 localToWorldMatrix
        {
            get
            {
                Matrix4x4 local = Matrix4x4.TRS(m_localPosition, m_localRotation, m_localScale);
                return m_parent == null ? local : m_parent.localToWorldMatrix * local;
            }
        }
        public Matrix4x4 worldToLocalMatrix { get { return localToWorldMatrix.inverse; } }

        public Vector3 position
        {
            get { return m_parent == null ? m_localPosition : m_parent.TransformPoint(m_localPosition); }
            set { m_localPosition = m_parent == null ? value : m_parent.InverseTransformPoint(value); }
        }
        public Quaternion rotation
        {
            get { return m_parent == null ? m_localRotation : m_parent.rotation * m_localRotation; }
            set { m_localRotation = m_parent == null ? value : Quaternion.Inverse(m_parent.rotation) * value; }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        /// <summary>
        /// Multiplies the local scales up the chain without regard to rotation, so it can differ
        /// from Unity's value under rotated, non-uniformly scaled parents.
        /// </summary>
        public Vector3 lossyScale
        {
            get
            {
                Vector3 s = m_localScale;
                for (Transform p = m_parent; p != null; p = p.m_parent) s = Vector3.Scale(s, p.m_localScale);
                return s;
            }
        }
        public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }
        public Vector3 right { get { return rotation * Vector3.right; } set { rotation = Quaternion.FromToRotation(Vector3.right, value); } }

        public Vector3 TransformPoint(Vector3 p) { return localToWorldMatrix.MultiplyPoint3x4(p); }
        public Vector3 InverseTransformPoint(Vector3 p) { return worldToLocalMatrix.MultiplyPoint3x4(p); }

        public void LookAt(Transform target) { if (target) LookAt(target.position, Vector3.up); }
        public void LookAt(Vector3 worldPosition) { LookAt(worldPosition, Vector3.up); }
        public void LookAt(Vector3 worldPosition, Vector3 worldUp)
        {
            Vector3 dir = worldPosition - position;
            if (dir.sqrMagnitude > 1e-10f) rotation = Quaternion.LookRotation(dir, worldUp);
        }

        // Hierarchy
        public Transform parent { get { return m_parent; } set { SetParent(value, true); } }
        public Transform root { get { Transform t = this; while (t.m_parent != null) t = t.m_parent; return t; } }
        public int childCount { get { return m_children.Count; } }
        public Transform GetChild(int index)
        {
            if (index < 0 || index >= m_children.Count) throw new UnityException("Transform child out of bounds");
            return m_children[index];
        }
        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == m_parent) return;
            bool wasActive = gameObject.activeInHierarchy;
            Vector3 wp = position; Quaternion wr = rotation; Vector3 ws = lossyScale;
            SetParentInternal(p);
            if (worldPositionStays)
            {
                position = wp; rotation = wr;
                Vector3 ps = p == null ? Vector3.one : p.lossyScale;
                m_localScale = new Vector3(Div(ws.x, ps.x), Div(ws.y, ps.y), Div(ws.z, ps.z));
            }
            bool isActive = gameObject.activeInHierarchy;
            if (wasActive != isActive) gameObject.PropagateActive(isActive);
        }
        static float Div(float a, float b) { return b == 0f ? a : a / b; }
        internal void SetParentInternal(Transform p)
        {
            m_parent?.m_children.Remove(this);
            m_parent = p;
            p?.m_children.Add(this);
        }
        public void SetSiblingIndex(int index)
        {
            // A root object is left where it is; in Unity this call also reorders root objects in
            // the scene.
            if (m_parent == null) return;
            m_parent.m_children.Remove(this);
            m_parent.m_children.Insert(Mathf.Clamp(index, 0, m_parent.m_children.Count), this);
        }
        public void SetAsFirstSibling() { SetSiblingIndex(0); }
        public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }

        /// <summary>Finds a child by name, or by a path "A/B/C" below this transform.</summary>
        public Transform Find(string n)
        {
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                if (part.Length == 0) continue;
                if (part == "..") { t = t.m_parent; if (t == null) return null; continue; }
                t = t.m_children.FirstOrDefault(c => c.gameObject.name == part);
                if (t == null) return null;
            }
            return t;
        }
        /// <summary>
        /// Iterates a copy of the child list, so reparenting children during the loop skips none of
        /// them; Unity's enumerator walks the live children by index.
        /// </summary>
        public IEnumerator GetEnumerator() { return m_children.ToList().GetEnumerator(); }
    }

    public class UnityException : Exception
    {
        public UnityException(string message) : base(message) { }
    }
}
