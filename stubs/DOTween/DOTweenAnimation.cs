// Stand-in for DOTween Pro's DOTweenAnimation: a component holding one tween's settings, which builds and
// controls that tween, as the game and its Lua binding use it.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening.Core;

namespace DG.Tweening.Core
{
    public enum DOTweenAnimationType
    {
        None, Move, LocalMove, Rotate, LocalRotate, Scale, Color, Fade, Text, PunchPosition, PunchScale, ShakePosition, ShakeScale, UIWidthHeight
    }
    /// <summary>The kinds of component an animation can tween; named as the component types.</summary>
    public enum TargetType { Unset, Camera, CanvasGroup, Image, RectTransform, Renderer, SpriteRenderer, Rigidbody, Rigidbody2D, Text, Transform }

    public class ABSAnimationComponent : MonoBehaviour
    {
        public Tween tween;
    }
}

namespace DG.Tweening
{
    public class DOTweenAnimation : ABSAnimationComponent
    {
        public bool targetIsSelf = true;
        public GameObject targetGO;
        public bool tweenTargetIsTargetGO = true;
        public float delay;
        public float duration = 1f;
        public Ease easeType = Ease.OutQuad;
        public AnimationCurve easeCurve;
        public LoopType loopType;
        public int loops = 1;
        public string id = "";
        public bool isRelative, isFrom, isIndependentUpdate;
        public bool autoKill = true;
        public bool isActive = true;
        public bool isValid;
        public Component target;
        public DOTweenAnimationType animationType;
        public TargetType targetType, forcedTargetType;
        public bool autoPlay = true;
        public bool useTargetAsV3;
        public float endValueFloat;
        public Vector3 endValueV3;
        public Vector2 endValueV2;
        public Color endValueColor = Color.white;
        public string endValueString = "";
        public Rect endValueRect;
        public Transform endValueTransform;
        public bool optionalBool0;
        public float optionalFloat0;
        public int optionalInt0;
        public RotateMode optionalRotationMode;
        public ScrambleMode optionalScrambleMode;
        public string optionalString;

        void Awake()
        {
            if (isActive && isValid) CreateTween();
        }

        public static TargetType TypeToDOTargetType(Type t)
        {
            // This stub walks the type and its base types for an enum member with the same name
            // and returns Unset when none matches. DOTween Pro's version instead parses the type's
            // short name, after mapping RawImage to Image and most renderer types to Renderer, and
            // throws when the name is not a member.
            for (; t != null; t = t.BaseType)
                if (Enum.TryParse(t.Name, out TargetType tt)) return tt;
            return TargetType.Unset;
        }

        /// <summary>Builds the tween these settings describe (replacing the last one); paused unless autoPlay.</summary>
        public void CreateTween()
        {
            GameObject go = targetIsSelf ? gameObject : targetGO;
            if (go == null) return;
            Component c = target != null ? target : go.transform;
            Transform tf = c as Transform ?? go.transform;
            Vector3 end = useTargetAsV3 && endValueTransform != null ? endValueTransform.position : endValueV3;
            Tween t = null;
            switch (animationType)
            {
                case DOTweenAnimationType.Move:
                    t = tf is RectTransform rt && !useTargetAsV3 ? rt.DOAnchorPos3D(end, duration, optionalBool0) : tf.DOMove(end, duration, optionalBool0);
                    break;
                case DOTweenAnimationType.LocalMove: t = tf.DOLocalMove(end, duration, optionalBool0); break;
                case DOTweenAnimationType.Rotate: t = tf.DORotate(endValueV3, duration, optionalRotationMode); break;
                case DOTweenAnimationType.LocalRotate: t = tf.DOLocalRotate(endValueV3, duration, optionalRotationMode); break;
                case DOTweenAnimationType.Scale: t = tf.DOScale(optionalBool0 ? Vector3.one * endValueFloat : endValueV3, duration); break;
                case DOTweenAnimationType.Color:
                    if (go.GetComponent<Graphic>() is Graphic g) t = g.DOColor(endValueColor, duration);
                    else if (go.GetComponent<SpriteRenderer>() is SpriteRenderer sr) t = sr.DOColor(endValueColor, duration);
                    break;
                case DOTweenAnimationType.Fade:
                    if (go.GetComponent<CanvasGroup>() is CanvasGroup cg) t = cg.DOFade(endValueFloat, duration);
                    else if (go.GetComponent<Graphic>() is Graphic fg) t = fg.DOFade(endValueFloat, duration);
                    else if (go.GetComponent<SpriteRenderer>() is SpriteRenderer fs) t = fs.DOFade(endValueFloat, duration);
                    break;
                case DOTweenAnimationType.Text:
                    if (go.GetComponent<Text>() is Text text) t = text.DOText(endValueString, duration, optionalBool0, optionalScrambleMode, optionalString);
                    break;
                case DOTweenAnimationType.PunchPosition:
                    t = Motions.Punch(tf, () => tf.localPosition, v => tf.localPosition = v, endValueV3, duration, optionalInt0, optionalFloat0, optionalBool0);
                    break;
                case DOTweenAnimationType.PunchScale:
                    t = Motions.Punch(tf, () => tf.localScale, v => tf.localScale = v, endValueV3, duration, optionalInt0, optionalFloat0, false);
                    break;
                case DOTweenAnimationType.ShakePosition:
                    t = Motions.Shake(tf, () => tf.localPosition, v => tf.localPosition = v, duration, endValueV3, optionalInt0, optionalFloat0, optionalBool0, true);
                    break;
                case DOTweenAnimationType.ShakeScale:
                    t = Motions.Shake(tf, () => tf.localScale, v => tf.localScale = v, duration, endValueV3, optionalInt0, optionalFloat0, false, true);
                    break;
                case DOTweenAnimationType.UIWidthHeight:
                    if (tf is RectTransform size) t = size.DOSizeDelta(optionalBool0 ? new Vector2(endValueFloat, endValueFloat) : endValueV2, duration);
                    break;
            }
            if (t == null) return;
            if (tween != null) tween.Kill();
            tween = t;
            if (!targetIsSelf && tweenTargetIsTargetGO) t.SetTarget(targetGO);
            if (easeType == Ease.Unset && easeCurve != null) t.SetEase(easeCurve);
            else if (animationType < DOTweenAnimationType.PunchPosition) t.SetEase(easeType);
            t.SetDelay(delay).SetLoops(loops, loopType).SetAutoKill(autoKill).SetUpdate(isIndependentUpdate).SetRelative(isRelative);
            if (!string.IsNullOrEmpty(id)) t.SetId(id);
            if (isFrom && t is Tweener from) from.From();
            if (!autoPlay) t.Pause();
        }

        public Tween CreateEditorPreview()
        {
            CreateTween();
            return tween;
        }

        public List<Tween> GetTweens()
        {
            List<Tween> list = new List<Tween>();
            if (tween != null && tween.active) list.Add(tween);
            return list;
        }

        void Each(string byId, bool everywhere, Action<Tween> action)
        {
            if (everywhere)
            {
                foreach (Tween t in TweenManager.All()) if (t.active && Equals(t.id, byId)) action(t);
                return;
            }
            foreach (DOTweenAnimation a in GetComponents<DOTweenAnimation>())
                if (a.tween != null && a.tween.active && a.id == byId) action(a.tween);
        }
        void Own(Action<Tween> action) { if (tween != null && tween.active) action(tween); }

        public void DOPlay() { Own(t => t.Play()); }
        public void DOPlayBackwards() { Own(t => t.PlayDirection(true)); }
        public void DOPlayForward() { Own(t => t.PlayDirection(false)); }
        public void DOPause() { Own(t => t.Pause()); }
        public void DOTogglePause() { Own(t => { if (t.isPlaying) t.Pause(); else t.Play(); }); }
        public void DORewind() { Own(t => t.Rewind()); }
        /// <summary>fromHere: a new tween from the values as they are now.</summary>
        public void DORestart(bool fromHere = false)
        {
            if (fromHere) CreateTween();
            Own(t => t.Restart());
        }
        public void DOComplete() { Own(t => t.Complete()); }
        public void DOKill() { Own(t => t.Kill()); tween = null; }
        public void DOPlayById(string id) { Each(id, false, t => t.Play()); }
        public void DOPlayAllById(string id) { Each(id, true, t => t.Play()); }
        public void DOPauseAllById(string id) { Each(id, true, t => t.Pause()); }
        public void DOPlayBackwardsById(string id) { Each(id, false, t => t.PlayDirection(true)); }
        public void DOPlayBackwardsAllById(string id) { Each(id, true, t => t.PlayDirection(true)); }
        public void DOPlayForwardById(string id) { Each(id, false, t => t.PlayDirection(false)); }
        public void DOPlayForwardAllById(string id) { Each(id, true, t => t.PlayDirection(false)); }
        public void DORewindAllById(string id) { Each(id, true, t => t.Rewind()); }
        public void DORestartById(string id) { Each(id, false, t => t.Restart()); }
        public void DORestartAllById(string id) { Each(id, true, t => t.Restart()); }

        /// <summary>Plays the first animation on this object whose tween is neither playing nor complete.</summary>
        public void DOPlayNext()
        {
            foreach (DOTweenAnimation a in GetComponents<DOTweenAnimation>())
                if (a.tween != null && a.tween.active && !a.tween.isPlaying && !a.tween.isComplete) { a.tween.Play(); return; }
        }

        public void DORewindAndPlayNext()
        {
            DORewind();
            DOPlayNext();
        }
    }
}
