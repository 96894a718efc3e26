/*
 * Exposes DOTween to Lua as plain static methods: each wrapper takes the tween or sequence as its
 * first argument and forwards to the matching DOTween call. BindDOTweenEvent turns a numeric event
 * code into one of the tween's callback fields, so that a Lua delegate hears that event. The
 * component lookups let Lua find tween animations and components by type name. None of the methods
 * keeps state of its own; whatever they set lives on the tween.
 */
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>
    /// DOTween for Lua: plain static calls over the settings and sequence methods, which Lua cannot reach as
    /// generic extension methods, and a way to hear a tween's events in a Lua function.
    /// </summary>
    public class DOTweenTools
    {
        /// <summary>Called with the bound object, the idType and the id given to BindDOTweenEvent.</summary>
        public delegate void DOTweenCallbck(GameObject target, int idType, string id);

        /// <summary>
        /// Calls callback(target, idType, id) when the tween's event eventType happens: 0 complete, 1 start,
        /// 2 play, 3 pause, 4 rewind, 5 update, 6 step (loop) complete, 7 kill.
        /// </summary>
        public static void BindDOTweenEvent(int idType, Tweener t, DOTweenCallbck callback, GameObject target, int eventType, string id)
        {
            // A Tweener is a Tween, so it goes straight to Bind.
            Bind(idType, t, callback, target, eventType, id);
        }

        /// <summary>The same on the tween a DOTweenAnimation has made.</summary>
        public static void BindDOTweenEvent(int idType, DOTweenAnimation t, DOTweenCallbck callback, GameObject target, int eventType, string id)
        {
            // Uses the tween the animation has already created; a null tween makes Bind throw when
            // it touches the callback field.
            Bind(idType, t.tween, callback, target, eventType, id);
        }

        static void Bind(int idType, Tween t, DOTweenCallbck callback, GameObject target, int eventType, string id)
        {
            // The closure captures target, idType and id at bind time, so the Lua callback later
            // receives exactly these three values, whatever state the tween is in by then.
            TweenCallback call = () => callback(target, idType, id);
            // An eventType outside 0 to 7 matches no case: nothing is bound and no error is
            // raised.
            switch (eventType)
            {
                // += adds to the field rather than replacing it, so binding twice calls the
                // callback twice, and callbacks already on the tween stay.
                case 0: t.onComplete += call; break;
                case 1: t.onStart += call; break;
                case 2: t.onPlay += call; break;
                case 3: t.onPause += call; break;
                case 4: t.onRewind += call; break;
                // onUpdate fires every time the tween updates, so a callback bound here can run
                // every frame.
                case 5: t.onUpdate += call; break;
                case 6: t.onStepComplete += call; break;
                case 7: t.onKill += call; break;
            }
        }

        public static void KillTweens(Tween tween)
        {
            tween.Kill();
        }

        /// <summary>The components on sourceGO whose type has this name (short or with its namespace).</summary>
        public static Component[] GetComponents(GameObject sourceGO, string typeName)
        {
            // Compares both names exactly: "Image" and "UnityEngine.UI.Image" both match an Image
            // component, but a partial or differently cased name matches nothing and gives an
            // empty array, not null.
            return sourceGO.GetComponents<Component>().Where(c => c.GetType().Name == typeName || c.GetType().FullName == typeName).ToArray();
        }

        /// <summary>The DOTweenAnimations on go and below it, inactive ones included.</summary>
        public static DOTweenAnimation[] FindDOTweenComponents(GameObject go)
        {
            // The true argument includes inactive objects, so animations on hidden objects are
            // found too.
            return go.GetComponentsInChildren<DOTweenAnimation>(true);
        }

        /// <summary>
        /// These return the sequence that DOTween returns, so a Lua caller can chain the next call
        /// on the result.
        /// </summary>
        public static Sequence SequenceAppend(Sequence seq, Tween t) { return seq.Append(t); }
        public static Sequence SequenceAppendCallback(Sequence seq, TweenCallback action) { return seq.AppendCallback(action); }
        public static Sequence SequenceAppendInterval(Sequence seq, float interval) { return seq.AppendInterval(interval); }
        public static Sequence SequenceInsert(Sequence seq, float atPosition, Tween t) { return seq.Insert(atPosition, t); }
        public static Sequence SequenceInsertCallback(Sequence seq, float atPosition, TweenCallback action) { return seq.InsertCallback(atPosition, action); }
        public static Sequence SequenceJoin(Sequence seq, Tween t) { return seq.Join(t); }
        public static Sequence SequencePrepend(Sequence seq, Tween t) { return seq.Prepend(t); }
        public static Sequence SequencePrependCallback(Sequence seq, TweenCallback action) { return seq.PrependCallback(action); }
        public static Sequence SequencePrependInterval(Sequence seq, float interval) { return seq.PrependInterval(interval); }

        /// <summary>
        /// Unlike the sequence helpers, these return nothing, so Lua cannot chain them; each
        /// overload mirrors a DOTween overload, and the one-argument forms leave DOTween's own
        /// defaults in place.
        /// </summary>
        public static void SetAutoKill(Tweener t) { t.SetAutoKill(); }
        public static void SetAutoKill(Tweener t, bool autoKillOnComplete) { t.SetAutoKill(autoKillOnComplete); }
        public static void SetDelay(Tweener t, float delay) { t.SetDelay(delay); }
        public static void SetEase(Tweener t, Ease ease) { t.SetEase(ease); }
        public static void SetEase(Tweener t, AnimationCurve animCurve) { t.SetEase(animCurve); }
        public static void SetEase(Tweener t, EaseFunction customEase) { t.SetEase(customEase); }
        public static void SetEase(Tweener t, Ease ease, float overshoot) { t.SetEase(ease, overshoot); }
        public static void SetEase(Tweener t, Ease ease, float amplitude, float period) { t.SetEase(ease, amplitude, period); }
        public static void SetId(Tweener t, int intId) { t.SetId(intId); }
        public static void SetId(Tweener t, string stringId) { t.SetId(stringId); }
        public static void SetId(Tweener t, object objectId) { t.SetId(objectId); }
        public static void SetLoops(Tweener t, int loops) { t.SetLoops(loops); }
        public static void SetLoops(Tweener t, int loops, LoopType loopType) { t.SetLoops(loops, loopType); }
        public static void SetRecyclable(Tweener t) { t.SetRecyclable(); }
        public static void SetRecyclable(Tweener t, bool recyclable) { t.SetRecyclable(recyclable); }
        public static void SetRelative(Tweener t) { t.SetRelative(); }
        public static void SetRelative(Tweener t, bool relative) { t.SetRelative(relative); }
        public static void SetSpeedBased(Tweener t) { t.SetSpeedBased(); }
        public static void SetSpeedBased(Tweener t, bool speedBased) { t.SetSpeedBased(speedBased); }
        public static void SetTarget(Tweener t, object target) { t.SetTarget(target); }
        public static void SetUpdate(Tweener t, UpdateType updateType) { t.SetUpdate(updateType); }
        public static void SetUpdate(Tweener t, bool isIndependentUpdate) { t.SetUpdate(isIndependentUpdate); }
        public static void SetUpdate(Tweener t, UpdateType updateType, bool isIndependentUpdate) { t.SetUpdate(updateType, isIndependentUpdate); }
    }
}
