// Stand-in for the Unity engine: the frame loop that the host drives, coroutines, Time and Invoke.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The player loop. The host (or a test) configures the folders, builds the first scene's objects and calls Step once a frame.
    /// Time advances by FrameStep each frame, so runs repeat exactly.
    /// </summary>
    public static class Engine
    {
        public static float FrameStep = 1f / 30f;
        static readonly List<GameObject> s_objects = new List<GameObject>();
        static readonly List<MonoBehaviour> s_startQueue = new List<MonoBehaviour>();
        static readonly List<(Object obj, float due)> s_destroyQueue = new List<(Object, float)>();
        static readonly HashSet<MonoBehaviour> s_invokers = new HashSet<MonoBehaviour>();
        static readonly List<Coroutine> s_endOfFrame = new List<Coroutine>();
        static readonly Dictionary<(Type, string), MethodInfo> s_methods = new Dictionary<(Type, string), MethodInfo>();
        internal static bool BuildingAsset;

        /// <summary>Runs each frame after Update and before LateUpdate (physics, plug-in updates).</summary>
        public static event Action OnUpdate;
        /// <summary>Runs when Reset clears the engine, so plug-in stand-ins can drop their state.</summary>
        public static event Action OnReset;

        public static bool QuitRequested { get; internal set; }
        /// <summary>Whether the app is in the background: its frames don't run, only the real clock goes on.</summary>
        public static bool Paused { get; private set; }

        /// <summary>Points Application's folders at a data folder (Resources, StreamingAssets, luaScripts) and a persistent folder.</summary>
        public static void Configure(string dataPath, string persistentDataPath)
        {
            Application.s_dataPath = System.IO.Path.GetFullPath(dataPath).Replace('\\', '/').TrimEnd('/');
            Application.s_persistentDataPath = System.IO.Path.GetFullPath(persistentDataPath).Replace('\\', '/').TrimEnd('/');
            System.IO.Directory.CreateDirectory(Application.s_persistentDataPath);
            PlayerPrefs.Reload();
        }

        /// <summary>Destroys every object and sets the clock back to zero.</summary>
        public static void Reset()
        {
            foreach (GameObject go in s_objects.ToArray()) if (go.transform.parent == null) go.DestroyNow();
            s_objects.Clear(); s_startQueue.Clear(); s_destroyQueue.Clear(); s_invokers.Clear(); s_endOfFrame.Clear();
            Time.Reset();
            QuitRequested = Paused = false;
            Resources.Clear();
            OnReset?.Invoke();
        }

        /// <summary>One frame: Start for new behaviours, FixedUpdate, Update, coroutines, Invoke, plug-in updates, LateUpdate, end of frame, destroys.</summary>
        public static void Step()
        {
            Time.Advance(FrameStep, Paused);
            if (Paused) return;
            RunStarts();
            // FixedUpdate runs exactly once per frame here, whatever FrameStep and fixedDeltaTime
            // are; Unity runs it zero or more times a frame so that it keeps pace with
            // fixedDeltaTime of game time.
            Broadcast("FixedUpdate");
            RunStarts();
            Broadcast("Update");
            foreach (MonoBehaviour mb in Behaviours().ToArray())
                foreach (Coroutine c in mb.m_coroutines.ToArray()) c.Resume();
            RunInvokes();
            OnUpdate?.Invoke();
            Broadcast("LateUpdate");
            foreach (Coroutine c in s_endOfFrame.ToArray()) { s_endOfFrame.Remove(c); c.Step(); }
            RunDestroys();
        }

        /// <summary>The app goes to the background (true) or comes back: active behaviours hear OnApplicationFocus and OnApplicationPause, as Unity sends them.</summary>
        public static void Pause(bool paused)
        {
            if (paused == Paused) return;
            Paused = paused;
            foreach (string message in paused ? new[] { "OnApplicationFocus", "OnApplicationPause" } : new[] { "OnApplicationPause", "OnApplicationFocus" })
                foreach (MonoBehaviour mb in Behaviours().ToArray())
                    if (mb.isActiveAndEnabled) CallMessage(mb, message, message == "OnApplicationPause" ? paused : !paused);
        }

        public static void RunFrames(int frames) { for (int i = 0; i < frames && !QuitRequested; i++) Step(); }

        /// <summary>Runs frames until the condition holds; false if it did not within maxFrames.</summary>
        public static bool RunUntil(Func<bool> condition, int maxFrames = 10000)
        {
            for (int i = 0; i < maxFrames; i++)
            {
                if (condition()) return true;
                Step();
            }
            return condition();
        }

        internal static void Register(GameObject go) { s_objects.Add(go); }
        internal static void Unregister(GameObject go) { s_objects.Remove(go); }
        internal static IEnumerable<GameObject> SceneObjects() { return s_objects.ToArray().Where(g => !g.m_destroyed); }
        internal static IEnumerable<MonoBehaviour> Behaviours()
        {
            foreach (GameObject go in s_objects.ToArray())
                if (!go.m_destroyed && go.activeInHierarchy)
                    foreach (Component c in go.m_components.ToArray())
                        if (c is MonoBehaviour mb && !mb.m_destroyed) yield return mb;
        }
        /// <summary>Unloads the scene's objects, keeping those marked DontDestroyOnLoad.</summary>
        public static void UnloadScene()
        {
            foreach (GameObject go in s_objects.ToArray())
                if (!go.m_destroyed && go.transform.parent == null && !go.m_dontDestroy) go.DestroyNow();
        }

        internal static void QueueStart(MonoBehaviour mb) { if (!s_startQueue.Contains(mb)) s_startQueue.Add(mb); }
        static void RunStarts()
        {
            while (s_startQueue.Count > 0)
            {
                MonoBehaviour[] batch = s_startQueue.ToArray();
                s_startQueue.Clear();
                foreach (MonoBehaviour mb in batch)
                {
                    if (mb.m_destroyed || mb.m_started || !mb.isActiveAndEnabled) { if (!mb.m_started && !mb.m_destroyed) s_deferredStarts.Add(mb); continue; }
                    mb.m_started = true;
                    CallMessage(mb, "Start", null);
                }
            }
            s_startQueue.AddRange(s_deferredStarts.Where(m => m.isActiveAndEnabled));
            s_deferredStarts.RemoveAll(m => m.isActiveAndEnabled || m.m_destroyed);
            if (s_startQueue.Count > 0) RunStarts();
        }
        static readonly List<MonoBehaviour> s_deferredStarts = new List<MonoBehaviour>();

        static void Broadcast(string message)
        {
            foreach (MonoBehaviour mb in Behaviours().ToArray())
                if (mb.m_started && mb.isActiveAndEnabled && !mb.m_destroyed) CallMessage(mb, message, null);
        }

        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (s_methods.TryGetValue((type, name), out MethodInfo m)) return m;
            for (Type t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(x => x.Name == name && x.GetParameters().Length <= 1).OrderBy(x => x.GetParameters().Length).FirstOrDefault();
            return s_methods[(type, name)] = m;
        }

        /// <summary>Calls a message method (Awake, Update, SendMessage targets...) if the behaviour has one; exceptions are logged, as Unity does.</summary>
        internal static bool CallMessage(MonoBehaviour mb, string name, object arg)
        {
            MethodInfo m = FindMethod(mb.GetType(), name);
            if (m == null) return false;
            try
            {
                object result = m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { arg });
                if (result is IEnumerator e && (name == "Start" || name.StartsWith("On"))) mb.StartCoroutine(e);
            }
            catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException); }
            return true;
        }

        internal static void ScheduleDestroy(Object obj, float delay) { s_destroyQueue.Add((obj, Time.time + delay)); }
        static void RunDestroys()
        {
            foreach (var d in s_destroyQueue.ToArray())
                if (d.due <= Time.time + 1e-6f) { s_destroyQueue.Remove(d); d.obj.DestroyNow(); }
        }

        internal struct InvokeEntry { public string method; public float due; public float repeat; }
        internal static void TrackInvokes(MonoBehaviour mb) { s_invokers.Add(mb); }
        static void RunInvokes()
        {
            foreach (MonoBehaviour mb in s_invokers.ToArray())
            {
                if (mb.m_destroyed) { s_invokers.Remove(mb); continue; }
                foreach (InvokeEntry e in mb.m_invokes.ToArray())
                {
                    if (e.due > Time.time + 1e-6f || !mb.m_invokes.Contains(e)) continue;
                    mb.m_invokes.Remove(e);
                    if (e.repeat > 0) mb.m_invokes.Add(new InvokeEntry { method = e.method, due = e.due + e.repeat, repeat = e.repeat });
                    if (mb.isActiveAndEnabled || e.repeat <= 0) CallMessage(mb, e.method, null);
                }
            }
        }
        internal static void AtEndOfFrame(Coroutine c) { s_endOfFrame.Add(c); }
    }

    public partial class YieldInstruction { }
    public class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }
    public class WaitForEndOfFrame : YieldInstruction { }
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public virtual void Reset() { }
    }
    public partial class AsyncOperation : YieldInstruction
    {
        public virtual bool isDone { get; internal set; }
        /// <summary>
        /// Progress is only 0 or 1 in this stub; Unity reports values in between while the
        /// operation is still loading.
        /// </summary>
        public virtual float progress { get { return isDone ? 1f : 0f; } }
        public event Action<AsyncOperation> completed;
        internal void Complete() { isDone = true; completed?.Invoke(this); }
    }

    /// <summary>A running coroutine: a stack of enumerators (nested IEnumerators run to their end before the outer one resumes).</summary>
    public sealed class Coroutine : YieldInstruction
    {
        readonly MonoBehaviour m_owner;
        readonly Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
        internal readonly IEnumerator m_root;
        internal string m_methodName;
        object m_wait;
        float m_waitUntil;
        bool m_done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            m_owner = owner; m_root = routine; m_methodName = methodName;
            m_stack.Push(routine);
        }

        internal void Stop() { m_done = true; m_stack.Clear(); m_owner.m_coroutines.Remove(this); }

        /// <summary>Called every frame after Update: resumes when what it waits for is over.</summary>
        internal void Resume()
        {
            if (m_done || m_wait is WaitForEndOfFrame) return;
            if (m_wait is WaitForSeconds && Time.time + 1e-6f < m_waitUntil) return;
            if (m_wait is Coroutine c && !c.m_done) return;
            if (m_wait is AsyncOperation op && !op.isDone) return;
            if (m_wait is CustomYieldInstruction cy && cy.keepWaiting) return;
            Step();
        }

        internal void Step()
        {
            m_wait = null;
            while (!m_done)
            {
                if (m_stack.Count == 0) { Stop(); return; }
                IEnumerator top = m_stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception ex) { Debug.LogException(ex); Stop(); return; }
                if (m_done) return;
                if (!more) { m_stack.Pop(); continue; }
                object y = top.Current;
                if (y is CustomYieldInstruction cy) { if (!cy.keepWaiting) continue; m_wait = cy; return; }
                if (y is IEnumerator nested) { m_stack.Push(nested); continue; }
                if (y is WaitForSeconds ws) { m_wait = ws; m_waitUntil = Time.time + ws.m_Seconds; return; }
                if (y is WaitForEndOfFrame) { m_wait = y; Engine.AtEndOfFrame(this); return; }
                m_wait = y;
                return;
            }
        }
    }

    public static class Time
    {
        static float s_timeScale = 1f;
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float realtimeSinceStartup { get; private set; }
        public static int frameCount { get; private set; }
        public static float timeScale { get { return s_timeScale; } set { s_timeScale = Mathf.Max(0f, value); } }
        internal static void Advance(float step, bool paused = false)
        {
            // realtimeSinceStartup counts FrameStep per frame, paused frames included, rather than
            // the wall clock Unity reads.
            realtimeSinceStartup += step;
            if (paused) return;
            frameCount++;
            unscaledDeltaTime = step;
            unscaledTime += step;
            // deltaTime is always FrameStep times timeScale, so every frame lasts the same; Unity
            // measures the real time each frame took.
            deltaTime = step * s_timeScale;
            time += deltaTime;
        }
        internal static void Reset()
        {
            time = deltaTime = unscaledTime = unscaledDeltaTime = realtimeSinceStartup = 0f;
            frameCount = 0;
            s_timeScale = 1f;
        }
    }
}
