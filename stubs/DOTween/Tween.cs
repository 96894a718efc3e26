// Stand-in for the DOTween plug-in (DG.Tweening): tweens, tweeners and sequences that interpolate their
// targets' values over the engine stand-in's frames (driven from Engine.OnUpdate, cleared on Engine.OnReset),
// with eases, delays, loops, relative and speed-based settings, callbacks, kill and complete.
// Written from the game's calls; only the members the game and its bindings use.
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening.Core;

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    /// <summary>Keeps the playing top-level tweens and advances them once a frame.</summary>
    internal static class TweenManager
    {
        static readonly List<Tween> s_tweens = new List<Tween>();
        static TweenManager()
        {
            Engine.OnUpdate += Update;
            Engine.OnReset += () => s_tweens.Clear();
        }
        internal static void Init() { }
        internal static void Add(Tween t) { s_tweens.Add(t); }
        internal static void Remove(Tween t) { s_tweens.Remove(t); }
        internal static Tween[] All() { return s_tweens.ToArray(); }

        static void Update()
        {
            foreach (Tween t in s_tweens.ToArray())
            {
                // Late and Fixed tweens advance here with the Normal ones, on the same per-frame
                // event and with the same delta time, unlike DOTween, which runs Late tweens in
                // LateUpdate and Fixed tweens in FixedUpdate on the fixed time step.
                if (!t.active || !t.isPlaying || t.updateType == UpdateType.Manual) continue;
                if (t.target is UnityEngine.Object o && o == null) { t.DoKill(); continue; }
                t.Update((t.isIndependentUpdate ? Time.unscaledDeltaTime : Time.deltaTime) * t.timeScale);
            }
        }
    }

    internal static class EaseManager
    {
        internal static float Evaluate(Tween t, float time, float duration)
        {
            if (t.customEase != null) return t.customEase(time, duration, t.easeOvershootOrAmplitude, t.easePeriod);
            float x = duration > 0f ? time / duration : 1f;
            if (t.easeCurve != null) return t.easeCurve.Evaluate(x);
            return Evaluate(t.easeType, x, t.easeOvershootOrAmplitude, t.easePeriod);
        }

        /// <summary>Eases come in families of three (In, Out, InOut) after Linear; Out and InOut are built from In.</summary>
        internal static float Evaluate(Ease ease, float x, float overshoot, float period)
        {
            if (ease <= Ease.Linear) return x;
            int family = (ease - Ease.InSine) / 3, kind = (ease - Ease.InSine) % 3;
            Func<float, float> easeIn = v => In(family, v, overshoot, period);
            if (kind == 0) return easeIn(x);
            if (kind == 1) return 1f - easeIn(1f - x);
            return x < 0.5f ? easeIn(2f * x) / 2f : 1f - easeIn(2f - 2f * x) / 2f;
        }

        static float In(int family, float x, float s, float p)
        {
            switch (family)
            {
                case 0: return 1f - Mathf.Cos(x * Mathf.PI / 2f);
                case 1: case 2: case 3: case 4: return Mathf.Pow(x, family + 1);
                case 5: return x <= 0f ? 0f : Mathf.Pow(2f, 10f * (x - 1f));
                case 6: return 1f - Mathf.Sqrt(Mathf.Max(0f, 1f - x * x));
                case 7:
                    if (x <= 0f || x >= 1f) return x;
                    if (p <= 0f) p = 0.3f;
                    float a = Mathf.Max(1f, s), shift = p / (2f * Mathf.PI) * Mathf.Asin(1f / a);
                    return -a * Mathf.Pow(2f, 10f * (x - 1f)) * Mathf.Sin((x - 1f - shift) * 2f * Mathf.PI / p);
                case 8: return x * x * ((s + 1f) * x - s);
                default: return 1f - BounceOut(1f - x);
            }
        }

        static float BounceOut(float x)
        {
            if (x < 1f / 2.75f) return 7.5625f * x * x;
            if (x < 2f / 2.75f) { x -= 1.5f / 2.75f; return 7.5625f * x * x + 0.75f; }
            if (x < 2.5f / 2.75f) { x -= 2.25f / 2.75f; return 7.5625f * x * x + 0.9375f; }
            x -= 2.625f / 2.75f; return 7.5625f * x * x + 0.984375f;
        }
    }
}

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public delegate void TweenCallback<in T>(T value);
    public delegate float EaseFunction(float time, float duration, float overshootOrAmplitude, float period);

    /// <summary>
    /// This list ends at InOutBounce, while DOTween's Ease also has Flash, InFlash, OutFlash and
    /// InOutFlash.
    /// </summary>
    public enum Ease
    {
        Unset, Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic,
        InQuart, OutQuart, InOutQuart, InQuint, OutQuint, InOutQuint, InExpo, OutExpo, InOutExpo, InCirc, OutCirc, InOutCirc,
        InElastic, OutElastic, InOutElastic, InBack, OutBack, InOutBack, InBounce, OutBounce, InOutBounce
    }
    public enum LoopType { Restart, Yoyo, Incremental }
    public enum UpdateType { Normal, Late, Fixed, Manual }
    public enum RotateMode { Fast, FastBeyond360, WorldAxisAdd, LocalAxisAdd }
    public enum ScrambleMode { None, All, Uppercase, Lowercase, Numerals, Custom }
    public enum SpiralMode { Expand, ExpandThenContract }

    public static class DOTween
    {
        internal const Ease defaultEaseType = Ease.OutQuad;
        internal const bool defaultAutoKill = true;

        public static Sequence Sequence() { Sequence s = new Sequence(); TweenManager.Add(s); return s; }
    }

    /// <summary>
    /// A tween's clock: position runs from 0 to duration * loops (after the delay); Goto renders the value at a
    /// position and fires the callbacks it passes. Tweeners render a value, sequences their children.
    /// </summary>
    public abstract class Tween
    {
        internal object target, id;
        internal float timeScale = 1f;
        internal bool isBackwards;
        public TweenCallback onStart, onPlay, onPause, onRewind, onUpdate, onStepComplete, onComplete, onKill;

        internal float duration, delay, delayElapsed, position;
        internal int loops = 1;
        internal LoopType loopType;
        internal Ease easeType = DOTween.defaultEaseType;
        internal AnimationCurve easeCurve;
        internal EaseFunction customEase;
        internal float easeOvershootOrAmplitude = 1.70158f, easePeriod;
        internal bool autoKill = DOTween.defaultAutoKill, isRelative, isFrom, isSpeedBased, isIndependentUpdate, isRecyclable;
        internal UpdateType updateType;
        internal bool active = true, isPlaying = true, isComplete, started;
        internal Sequence sequenceParent;

        internal float Full { get { return loops < 0 ? float.PositiveInfinity : duration * loops; } }
        internal int CompletedLoops { get { return isComplete ? loops : LoopAt(position); } }

        internal virtual void Startup() { }
        internal abstract void Render(int loop, float local);
        internal virtual void LoopStart() { }

        int LoopAt(float pos)
        {
            if (duration <= 0f) return 0;
            int l = (int)(pos / duration + 1e-5f);
            return loops > 0 ? Math.Min(l, loops - 1) : l;
        }

        internal void Update(float dt)
        {
            if (isBackwards)
            {
                Goto(position - dt);
                if (position <= 0f) { isPlaying = false; onRewind?.Invoke(); }
                return;
            }
            if (delayElapsed < delay)
            {
                delayElapsed += dt;
                if (delayElapsed < delay) return;
                dt = delayElapsed - delay;
                delayElapsed = delay;
            }
            Goto(position + dt);
        }

        internal void Goto(float to)
        {
            if (!active) return;
            if (!started)
            {
                started = true;
                Startup();
                onStart?.Invoke();
                if (!active) return;
            }
            float full = Full;
            if (to >= full - 1e-5f) to = full;
            if (to < 0f) to = 0f;
            int loop = LoopAt(position);
            while (to > position && LoopAt(to) > loop)
            {
                Render(loop, duration);
                onStepComplete?.Invoke();
                loop++;
                LoopStart();
            }
            position = to;
            loop = LoopAt(to);
            Render(loop, Mathf.Min(duration, to - loop * duration));
            onUpdate?.Invoke();
            if (to >= full && !isComplete)
            {
                isComplete = true;
                isPlaying = false;
                onStepComplete?.Invoke();
                onComplete?.Invoke();
                if (autoKill && sequenceParent == null) DoKill();
            }
        }

        internal void DoKill()
        {
            if (!active) return;
            active = false;
            isPlaying = false;
            TweenManager.Remove(this);
            (this as Sequence)?.KillChildren();
            onKill?.Invoke();
        }

        internal void Complete()
        {
            if (!active || isComplete) return;
            delayElapsed = delay;
            isBackwards = false;
            Goto(loops < 0 ? (LoopAt(position) + 1) * duration : Full);
        }

        internal void Play()
        {
            if (!active || isPlaying || isComplete && !isBackwards) return;
            isPlaying = true;
            onPlay?.Invoke();
        }

        internal void Pause()
        {
            if (!active || !isPlaying) return;
            isPlaying = false;
            onPause?.Invoke();
        }

        internal void PlayDirection(bool backwards)
        {
            if (!active) return;
            isBackwards = backwards;
            if (backwards) isComplete = false;
            Play();
        }

        /// <summary>Back to the start, values included, and paused.</summary>
        internal void Rewind(bool includeDelay = true)
        {
            if (!active) return;
            isPlaying = false;
            isComplete = false;
            isBackwards = false;
            if (includeDelay) delayElapsed = 0f;
            position = 0f;
            if (started) { LoopStart(); Render(0, 0f); }
            onRewind?.Invoke();
        }

        internal void Restart(bool includeDelay = true) { Rewind(includeDelay); Play(); }
    }

    /// <summary>A tween of one value: startup reads the start value, apply sets the value at an eased fraction.</summary>
    public class Tweener : Tween
    {
        internal Action startup;
        internal Action<float> apply;
        internal Func<float> distance;

        internal Tweener(object target, float duration) { this.target = target; this.duration = duration; TweenManager.Add(this); }

        internal override void Startup()
        {
            startup?.Invoke();
            if (isSpeedBased && distance != null) duration = duration > 0f ? distance() / duration : 0f;
        }

        internal override void Render(int loop, float local)
        {
            if (loopType == LoopType.Yoyo && loop % 2 == 1) local = duration - local;
            float e = EaseManager.Evaluate(this, local, duration);
            if (loopType == LoopType.Incremental) e += loop;
            apply(e);
        }

        internal static Tweener To<T>(object target, DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration,
            Func<T, T, float, T> lerp, Func<T, T, T> add, Func<T, T, float> dist)
        {
            Tweener tw = new Tweener(target, duration);
            T start = default(T), end = default(T);
            tw.startup = () =>
            {
                start = getter();
                end = tw.isRelative ? add(start, endValue) : endValue;
                if (tw.isFrom) { T s = start; start = end; end = s; }
            };
            tw.apply = e => setter(lerp(start, end, e));
            tw.distance = () => dist(start, end);
            return tw;
        }

        internal static Tweener To(object target, DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration, bool snapping = false)
        {
            return To(target, getter, v => setter(snapping ? Mathf.Round(v) : v), endValue, duration, Mathf.LerpUnclamped, (a, b) => a + b, (a, b) => Mathf.Abs(b - a));
        }
        internal static Tweener To(object target, DOGetter<Vector2> getter, DOSetter<Vector2> setter, Vector2 endValue, float duration, bool snapping = false)
        {
            return To(target, getter, v => setter(snapping ? new Vector2(Mathf.Round(v.x), Mathf.Round(v.y)) : v), endValue, duration, Vector2.LerpUnclamped, (a, b) => a + b, Vector2.Distance);
        }
        internal static Tweener To(object target, DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration, bool snapping = false)
        {
            return To(target, getter, v => setter(snapping ? new Vector3(Mathf.Round(v.x), Mathf.Round(v.y), Mathf.Round(v.z)) : v), endValue, duration, Vector3.LerpUnclamped, (a, b) => a + b, Vector3.Distance);
        }
        internal static Tweener To(object target, DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration)
        {
            return To(target, getter, setter, endValue, duration, Color.LerpUnclamped, (a, b) => a + b,
                (a, b) => Mathf.Sqrt((b.r - a.r) * (b.r - a.r) + (b.g - a.g) * (b.g - a.g) + (b.b - a.b) * (b.b - a.b) + (b.a - a.a) * (b.a - a.a)));
        }

        /// <summary>A tween whose value is computed from its start value and the eased fraction (shakes, punches, jumps...).</summary>
        internal static Tweener Custom<T>(object target, DOGetter<T> getter, DOSetter<T> setter, float duration, Func<T, float, T> value)
        {
            Tweener tw = new Tweener(target, duration);
            T start = default(T);
            tw.startup = () => start = getter();
            tw.apply = e => setter(value(start, e));
            return tw;
        }
    }

    /// <summary>Tweens, intervals and callbacks laid on one timeline.</summary>
    public sealed class Sequence : Tween
    {
        sealed class Item { public float at; public Tween tween; public TweenCallback callback; }
        readonly List<Item> m_items = new List<Item>();
        float m_lastStart, m_lastLocal = -1f;

        internal Sequence() { easeType = Ease.Linear; }

        static float Span(Tween t) { return t.delay + t.duration * Math.Max(1, t.loops); }

        internal Sequence Insert(float at, Tween t, TweenCallback callback)
        {
            if (t != null)
            {
                TweenManager.Remove(t);
                t.sequenceParent = this;
            }
            int i = m_items.FindLastIndex(x => x.at <= at) + 1;
            m_items.Insert(i, new Item { at = at, tween = t, callback = callback });
            duration = Mathf.Max(duration, at + (t == null ? 0f : Span(t)));
            return this;
        }

        internal Sequence Append(Tween t) { m_lastStart = duration; return Insert(duration, t, null); }
        internal Sequence Join(Tween t) { return Insert(m_lastStart, t, null); }
        internal Sequence Prepend(Tween t)
        {
            Shift(Span(t));
            m_lastStart = 0f;
            return Insert(0f, t, null);
        }
        internal void Shift(float by)
        {
            foreach (Item item in m_items) item.at += by;
            duration += by;
        }

        internal override void LoopStart()
        {
            m_lastLocal = -1f;
            for (int i = m_items.Count - 1; i >= 0; i--)
            {
                Tween t = m_items[i].tween;
                if (t == null) continue;
                t.position = 0f;
                t.isComplete = false;
                if (t.started) { t.LoopStart(); t.Render(0, 0f); }
            }
        }

        internal override void Render(int loop, float local)
        {
            if (loopType == LoopType.Yoyo && loop % 2 == 1) local = duration - local;
            foreach (Item item in m_items.ToArray())
            {
                if (!active) return;
                if (item.callback != null)
                {
                    if (local >= item.at && m_lastLocal < item.at) item.callback();
                    continue;
                }
                Tween t = item.tween;
                float childPos = local - item.at - t.delay;
                if (childPos < 0f && !t.started) continue;
                if (t.isComplete && childPos >= t.Full) continue;
                t.Goto(childPos);
            }
            m_lastLocal = local;
        }

        internal void KillChildren() { foreach (Item item in m_items) item.tween?.DoKill(); }
    }
}
