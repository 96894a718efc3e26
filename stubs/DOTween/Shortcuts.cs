// Stand-in for the DOTween plug-in (DG.Tweening): the settings, control and shortcut extension methods the game calls.
using System;
using UnityEngine;
using DG.Tweening.Core;

namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion = true) where T : Tween { t.autoKill = autoKillOnCompletion; return t; }
        public static T SetId<T>(this T t, object id) where T : Tween { t.id = id; return t; }
        public static T SetTarget<T>(this T t, object target) where T : Tween { t.target = target; return t; }
        public static T SetLoops<T>(this T t, int loops, LoopType loopType = LoopType.Restart) where T : Tween
        {
            t.loops = loops < 0 ? -1 : Math.Max(1, loops);
            t.loopType = loopType;
            return t;
        }
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.easeType = ease; t.easeCurve = null; t.customEase = null; return t; }
        public static T SetEase<T>(this T t, Ease ease, float overshoot) where T : Tween { t.easeOvershootOrAmplitude = overshoot; return t.SetEase(ease); }
        public static T SetEase<T>(this T t, Ease ease, float amplitude, float period) where T : Tween { t.easePeriod = period; return t.SetEase(ease, amplitude); }
        public static T SetEase<T>(this T t, AnimationCurve animCurve) where T : Tween { t.SetEase(Ease.Unset).easeCurve = animCurve; return t; }
        public static T SetEase<T>(this T t, EaseFunction customEase) where T : Tween { t.SetEase(Ease.Unset).customEase = customEase; return t; }
        /// <summary>
        /// The flag is only stored, and no tween in this stub is ever pooled or reused, unlike
        /// DOTween, which recycles killed tweens that are marked recyclable.
        /// </summary>
        public static T SetRecyclable<T>(this T t, bool recyclable = true) where T : Tween { t.isRecyclable = recyclable; return t; }
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween { return t.SetUpdate(UpdateType.Normal, isIndependentUpdate); }
        public static T SetUpdate<T>(this T t, UpdateType updateType, bool isIndependentUpdate = false) where T : Tween
        {
            t.updateType = updateType;
            t.isIndependentUpdate = isIndependentUpdate;
            return t;
        }
        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }
        public static T SetRelative<T>(this T t, bool isRelative = true) where T : Tween { t.isRelative = isRelative; return t; }
        /// <summary>The duration given at creation becomes a speed (units per second).</summary>
        public static T SetSpeedBased<T>(this T t, bool isSpeedBased = true) where T : Tween { t.isSpeedBased = isSpeedBased; return t; }
        /// <summary>Tweens from the given end value back to the current one.</summary>
        public static T From<T>(this T t) where T : Tweener { t.isFrom = true; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }

        public static Sequence Append(this Sequence s, Tween t) { return s.Append(t); }
        public static Sequence Insert(this Sequence s, float atPosition, Tween t) { return s.Insert(atPosition, t, null); }
        public static Sequence AppendInterval(this Sequence s, float interval) { s.duration += interval; return s; }
        public static Sequence PrependInterval(this Sequence s, float interval) { s.Shift(interval); return s; }
        public static Sequence AppendCallback(this Sequence s, TweenCallback callback) { return s.Insert(s.duration, null, callback); }
        public static Sequence PrependCallback(this Sequence s, TweenCallback callback) { return s.Insert(0f, null, callback); }
        public static Sequence InsertCallback(this Sequence s, float atPosition, TweenCallback callback) { return s.Insert(atPosition, null, callback); }
    }

    public static class TweenExtensions
    {
        public static void Kill(this Tween t, bool complete = false)
        {
            if (complete) t.Complete();
            t.DoKill();
        }
    }

    /// <summary>Value paths shared by the shortcuts: shakes, punches, jumps, blendable colours.</summary>
    internal static class Motions
    {
        internal static DOSetter<Vector3> Snap(DOSetter<Vector3> setter, bool snapping)
        {
            return snapping ? v => setter(new Vector3(Mathf.Round(v.x), Mathf.Round(v.y), Mathf.Round(v.z))) : setter;
        }

        /// <summary>Goes through the offsets (first and last are zero) at an even pace.</summary>
        static Tweener Path(object target, DOGetter<Vector3> getter, DOSetter<Vector3> setter, float duration, Vector3[] offsets, bool snapping)
        {
            return Tweener.Custom(target, getter, Snap(setter, snapping), duration, (start, e) =>
            {
                float f = Mathf.Clamp01(e) * (offsets.Length - 1);
                int k = Mathf.Min((int)f, offsets.Length - 2);
                return start + Vector3.LerpUnclamped(offsets[k], offsets[k + 1], f - k);
            }).SetEase(Ease.Linear);
        }

        /// <summary>vibrato moves a second, each turned from the last by up to randomness degrees, shrinking if fadeOut.</summary>
        internal static Tweener Shake(object target, DOGetter<Vector3> getter, DOSetter<Vector3> setter, float duration, Vector3 strength, int vibrato, float randomness, bool snapping, bool fadeOut)
        {
            int steps = Mathf.Max(2, Mathf.RoundToInt(vibrato * duration));
            Vector3[] offsets = new Vector3[steps + 1];
            Vector3 dir = UnityEngine.Random.onUnitSphere;
            for (int i = 1; i < steps; i++)
            {
                dir = Quaternion.AngleAxis(UnityEngine.Random.Range(-randomness, randomness), UnityEngine.Random.onUnitSphere) * -dir;
                offsets[i] = Vector3.Scale(dir, strength) * (fadeOut ? 1f - (float)i / steps : 1f);
            }
            return Path(target, getter, setter, duration, offsets, snapping);
        }

        /// <summary>Out along punch and back, swinging past the start by elasticity, vibrato times a second, dying away.</summary>
        internal static Tweener Punch(object target, DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 punch, float duration, int vibrato, float elasticity, bool snapping)
        {
            int steps = Mathf.Max(2, Mathf.RoundToInt(vibrato * duration));
            Vector3[] offsets = new Vector3[steps + 1];
            for (int i = 1; i < steps; i++) offsets[i] = punch * ((i % 2 == 1 ? 1f : -Mathf.Clamp01(elasticity)) * (1f - (float)i / steps));
            return Path(target, getter, setter, duration, offsets, snapping);
        }

        internal static Sequence Jump(object target, DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping)
        {
            Tweener t = Tweener.Custom(target, getter, Snap(setter, snapping), duration, (start, e) =>
                Vector3.LerpUnclamped(start, endValue, e) + Vector3.up * (jumpPower * Mathf.Abs(Mathf.Sin(Mathf.PI * Mathf.Max(1, numJumps) * e))));
            return DOTween.Sequence().SetTarget(target).Append(t.SetEase(Ease.Linear));
        }

        /// <summary>Adds its change to the colour as it is, so several can run on one target.</summary>
        internal static Tweener Blendable(object target, DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration)
        {
            Tweener tw = new Tweener(target, duration);
            Color change = new Color(0f, 0f, 0f, 0f), applied = change;
            tw.startup = () => { change = endValue - getter(); applied = new Color(0f, 0f, 0f, 0f); };
            tw.apply = e => { Color now = change * e; setter(getter() + now - applied); applied = now; };
            return tw;
        }

        internal static Sequence Gradient(object target, DOSetter<Color> setter, Gradient gradient, float duration)
        {
            Tweener t = Tweener.Custom(target, () => 0f, v => setter(gradient.Evaluate(v)), duration, (s, e) => e);
            return DOTween.Sequence().SetTarget(target).Append(t.SetEase(Ease.Linear));
        }

        internal static Tweener Axis(object target, DOGetter<Vector3> getter, DOSetter<Vector3> setter, int axis, float endValue, float duration, bool snapping)
        {
            return Tweener.To(target, () => getter()[axis], v => { Vector3 p = getter(); p[axis] = v; setter(p); }, endValue, duration, snapping);
        }

        internal static Tweener Rotate(object target, DOGetter<Quaternion> getter, DOSetter<Quaternion> setter, Vector3 endValue, float duration, RotateMode mode)
        {
            Tweener tw = new Tweener(target, duration);
            Vector3 from = Vector3.zero, to = Vector3.zero;
            Quaternion start = Quaternion.identity;
            tw.startup = () =>
            {
                start = getter();
                from = mode == RotateMode.Fast || mode == RotateMode.FastBeyond360 ? start.eulerAngles : Vector3.zero;
                to = mode == RotateMode.Fast || mode == RotateMode.FastBeyond360 ? (tw.isRelative ? from + endValue : endValue) : endValue;
                if (mode == RotateMode.Fast)
                    for (int i = 0; i < 3; i++) to[i] = from[i] + Mathf.DeltaAngle(from[i], to[i]);
            };
            tw.apply = e =>
            {
                Quaternion q = Quaternion.Euler(Vector3.LerpUnclamped(from, to, e));
                setter(mode == RotateMode.WorldAxisAdd ? q * start : mode == RotateMode.LocalAxisAdd ? start * q : q);
            };
            tw.distance = () => Vector3.Distance(from, to);
            return tw;
        }
    }

    public static class ShortcutExtensions
    {
        /// <summary>Kills the tweens whose target is this component.</summary>
        public static int DOKill(this Component target, bool complete = false)
        {
            int n = 0;
            // Only tweens whose target is this component are matched here, whereas DOTween's kill
            // by target also takes tweens whose id is that object.
            foreach (Tween t in TweenManager.All())
                if (t.active && ReferenceEquals(t.target, target)) { t.Kill(complete); n++; }
            return n;
        }

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return Tweener.To(target, () => target.position, v => target.position = v, endValue, duration, snapping);
        }
        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return Tweener.To(target, () => target.localPosition, v => target.localPosition = v, endValue, duration, snapping);
        }
        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Motions.Axis(target, () => target.localPosition, v => target.localPosition = v, 1, endValue, duration, snapping);
        }
        public static Tweener DOScale(this Transform target, float endValue, float duration) { return target.DOScale(Vector3.one * endValue, duration); }
        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return Tweener.To(target, () => target.localScale, v => target.localScale = v, endValue, duration);
        }
        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return Motions.Rotate(target, () => target.rotation, q => target.rotation = q, endValue, duration, mode);
        }
        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return Motions.Rotate(target, () => target.localRotation, q => target.localRotation = q, endValue, duration, mode);
        }
        public static Tweener DOShakePosition(this Transform target, float duration, float strength = 1f, int vibrato = 10, float randomness = 90f, bool snapping = false, bool fadeOut = true)
        {
            return Motions.Shake(target, () => target.localPosition, v => target.localPosition = v, duration, Vector3.one * strength, vibrato, randomness, snapping, fadeOut);
        }
    }
}
