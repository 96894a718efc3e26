// Stand-in for the DOTween plug-in's modules (UI, Sprite, Physics2D, UnityVersion, Utils) and DOTween Pro's
// shortcuts, as the game's Lua bindings call them.
using System;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening.Core;

namespace DG.Tweening
{
    public static class DOTweenModuleUI
    {
        static Tweener Alpha(object target, DOGetter<Color> getter, DOSetter<Color> setter, float endValue, float duration)
        {
            return Tweener.To(target, () => getter().a, v => { Color c = getter(); c.a = v; setter(c); }, endValue, duration);
        }

        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
        {
            return Tweener.To(target, () => target.alpha, v => target.alpha = v, endValue, duration);
        }
        public static Tweener DOFade(this Graphic target, float endValue, float duration) { return Alpha(target, () => target.color, c => target.color = c, endValue, duration); }
        public static Tweener DOFade(this Outline target, float endValue, float duration) { return Alpha(target, () => target.effectColor, c => target.effectColor = c, endValue, duration); }
        public static Tweener DOColor(this Graphic target, Color endValue, float duration) { return Tweener.To(target, () => target.color, c => target.color = c, endValue, duration); }
        public static Tweener DOColor(this Outline target, Color endValue, float duration) { return Tweener.To(target, () => target.effectColor, c => target.effectColor = c, endValue, duration); }
        public static Tweener DOBlendableColor(this Graphic target, Color endValue, float duration) { return Motions.Blendable(target, () => target.color, c => target.color = c, endValue, duration); }
        public static Tweener DOFillAmount(this Image target, float endValue, float duration)
        {
            return Tweener.To(target, () => target.fillAmount, v => target.fillAmount = Mathf.Clamp01(v), endValue, duration);
        }
        /// <summary>
        /// This stub samples the whole Gradient, alpha keys included, in one linear tween.
        /// DOTween's DOGradientColor instead appends one linear DOColor per colour key, timed by
        /// the spacing of the keys, and ignores the alpha keys.
        /// </summary>
        public static Sequence DOGradientColor(this Image target, Gradient gradient, float duration) { return Motions.Gradient(target, c => target.color = c, gradient, duration); }
        public static Tweener DOScale(this Outline target, Vector2 endValue, float duration)
        {
            return Tweener.To(target, () => target.effectDistance, v => target.effectDistance = v, endValue, duration);
        }

        public static Tweener DOFlexibleSize(this LayoutElement target, Vector2 endValue, float duration, bool snapping = false)
        {
            return Tweener.To(target, () => new Vector2(target.flexibleWidth, target.flexibleHeight), v => { target.flexibleWidth = v.x; target.flexibleHeight = v.y; }, endValue, duration, snapping);
        }
        public static Tweener DOMinSize(this LayoutElement target, Vector2 endValue, float duration, bool snapping = false)
        {
            return Tweener.To(target, () => new Vector2(target.minWidth, target.minHeight), v => { target.minWidth = v.x; target.minHeight = v.y; }, endValue, duration, snapping);
        }
        public static Tweener DOPreferredSize(this LayoutElement target, Vector2 endValue, float duration, bool snapping = false)
        {
            return Tweener.To(target, () => new Vector2(target.preferredWidth, target.preferredHeight), v => { target.preferredWidth = v.x; target.preferredHeight = v.y; }, endValue, duration, snapping);
        }

        public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        {
            return Tweener.To(target, () => target.anchoredPosition, v => target.anchoredPosition = v, endValue, duration, snapping);
        }
        public static Tweener DOAnchorPosX(this RectTransform target, float endValue, float duration, bool snapping = false) { return target.DOAnchorPos3DX(endValue, duration, snapping); }
        public static Tweener DOAnchorPosY(this RectTransform target, float endValue, float duration, bool snapping = false) { return target.DOAnchorPos3DY(endValue, duration, snapping); }
        public static Tweener DOAnchorPos3D(this RectTransform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return Tweener.To(target, () => target.anchoredPosition3D, v => target.anchoredPosition3D = v, endValue, duration, snapping);
        }
        public static Tweener DOAnchorPos3DX(this RectTransform target, float endValue, float duration, bool snapping = false) { return Anchor3D(target, 0, endValue, duration, snapping); }
        public static Tweener DOAnchorPos3DY(this RectTransform target, float endValue, float duration, bool snapping = false) { return Anchor3D(target, 1, endValue, duration, snapping); }
        public static Tweener DOAnchorPos3DZ(this RectTransform target, float endValue, float duration, bool snapping = false) { return Anchor3D(target, 2, endValue, duration, snapping); }
        static Tweener Anchor3D(RectTransform target, int axis, float endValue, float duration, bool snapping)
        {
            return Motions.Axis(target, () => target.anchoredPosition3D, v => target.anchoredPosition3D = v, axis, endValue, duration, snapping);
        }
        public static Tweener DOAnchorMax(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        {
            return Tweener.To(target, () => target.anchorMax, v => target.anchorMax = v, endValue, duration, snapping);
        }
        public static Tweener DOAnchorMin(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        {
            return Tweener.To(target, () => target.anchorMin, v => target.anchorMin = v, endValue, duration, snapping);
        }
        public static Tweener DOPivot(this RectTransform target, Vector2 endValue, float duration)
        {
            return Tweener.To(target, () => target.pivot, v => target.pivot = v, endValue, duration);
        }
        public static Tweener DOPivotX(this RectTransform target, float endValue, float duration)
        {
            return Motions.Axis(target, () => target.pivot, v => target.pivot = v, 0, endValue, duration, false);
        }
        public static Tweener DOPivotY(this RectTransform target, float endValue, float duration)
        {
            return Motions.Axis(target, () => target.pivot, v => target.pivot = v, 1, endValue, duration, false);
        }
        public static Tweener DOSizeDelta(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        {
            return Tweener.To(target, () => target.sizeDelta, v => target.sizeDelta = v, endValue, duration, snapping);
        }
        public static Tweener DOPunchAnchorPos(this RectTransform target, Vector2 punch, float duration, int vibrato = 10, float elasticity = 1f, bool snapping = false)
        {
            return Motions.Punch(target, () => target.anchoredPosition3D, v => target.anchoredPosition3D = v, punch, duration, vibrato, elasticity, snapping);
        }
        public static Tweener DOShakeAnchorPos(this RectTransform target, float duration, float strength = 100f, int vibrato = 10, float randomness = 90f, bool snapping = false, bool fadeOut = true)
        {
            return target.DOShakeAnchorPos(duration, new Vector2(strength, strength), vibrato, randomness, snapping, fadeOut);
        }
        public static Tweener DOShakeAnchorPos(this RectTransform target, float duration, Vector2 strength, int vibrato = 10, float randomness = 90f, bool snapping = false, bool fadeOut = true)
        {
            return Motions.Shake(target, () => target.anchoredPosition3D, v => target.anchoredPosition3D = v, duration, strength, vibrato, randomness, snapping, fadeOut);
        }
        public static Sequence DOJumpAnchorPos(this RectTransform target, Vector2 endValue, float jumpPower, int numJumps, float duration, bool snapping = false)
        {
            Vector3 end = new Vector3(endValue.x, endValue.y, target.anchoredPosition3D.z);
            return Motions.Jump(target, () => target.anchoredPosition3D, v => target.anchoredPosition3D = v, end, jumpPower, numJumps, duration, snapping);
        }

        public static Tweener DONormalizedPos(this ScrollRect target, Vector2 endValue, float duration, bool snapping = false)
        {
            return Tweener.To(target, () => target.normalizedPosition, v => target.normalizedPosition = v, endValue, duration, snapping);
        }
        public static Tweener DOHorizontalNormalizedPos(this ScrollRect target, float endValue, float duration, bool snapping = false)
        {
            return Tweener.To(target, () => target.horizontalNormalizedPosition, v => target.horizontalNormalizedPosition = v, endValue, duration, snapping);
        }
        public static Tweener DOVerticalNormalizedPos(this ScrollRect target, float endValue, float duration, bool snapping = false)
        {
            return Tweener.To(target, () => target.verticalNormalizedPosition, v => target.verticalNormalizedPosition = v, endValue, duration, snapping);
        }
        public static Tweener DOValue(this Slider target, float endValue, float duration, bool snapping = false)
        {
            return Tweener.To(target, () => target.value, v => target.value = v, endValue, duration, snapping);
        }

        /// <summary>Types endValue out over the start text; rich-text tags appear whole; the rest may show scrambled characters.</summary>
        public static Tweener DOText(this Text target, string endValue, float duration, bool richTextEnabled = true, ScrambleMode scrambleMode = ScrambleMode.None, string scrambleChars = null)
        {
            endValue = endValue ?? "";
            string chars = scrambleMode == ScrambleMode.Uppercase ? "ABCDEFGHIJKLMNOPQRSTUVWXYZ" : scrambleMode == ScrambleMode.Lowercase ? "abcdefghijklmnopqrstuvwxyz"
                : scrambleMode == ScrambleMode.Numerals ? "0123456789" : scrambleMode == ScrambleMode.Custom ? scrambleChars
                : scrambleMode == ScrambleMode.All ? "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789" : null;
            int visible = 0;
            for (int i = 0; i < endValue.Length; i++)
            {
                if (richTextEnabled && endValue[i] == '<' && endValue.IndexOf('>', i) > 0) i = endValue.IndexOf('>', i);
                else visible++;
            }
            return Tweener.Custom(target, () => target.text ?? "", v => target.text = v, duration, (start, e) =>
            {
                int shown = Mathf.Clamp(Mathf.RoundToInt(e * visible), 0, visible);
                StringBuilder sb = new StringBuilder();
                for (int i = 0, n = 0; i < endValue.Length && n <= shown; i++)
                {
                    if (richTextEnabled && endValue[i] == '<' && endValue.IndexOf('>', i) > 0)
                    {
                        int close = endValue.IndexOf('>', i);
                        sb.Append(endValue, i, close - i + 1);
                        i = close;
                    }
                    else if (n++ < shown) sb.Append(endValue[i]);
                }
                if (!string.IsNullOrEmpty(chars))
                    for (int k = shown; k < visible; k++) sb.Append(chars[UnityEngine.Random.Range(0, chars.Length)]);
                else if (start.Length > shown) sb.Append(start, shown, start.Length - shown);
                return sb.ToString();
            }).SetEase(Ease.Linear);
        }
    }

    public static class DOTweenModuleSprite
    {
        public static Tweener DOColor(this SpriteRenderer target, Color endValue, float duration) { return Tweener.To(target, () => target.color, c => target.color = c, endValue, duration); }
        public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration)
        {
            return Tweener.To(target, () => target.color.a, v => { Color c = target.color; c.a = v; target.color = c; }, endValue, duration);
        }
        public static Sequence DOGradientColor(this SpriteRenderer target, Gradient gradient, float duration) { return Motions.Gradient(target, c => target.color = c, gradient, duration); }
        public static Tweener DOBlendableColor(this SpriteRenderer target, Color endValue, float duration) { return Motions.Blendable(target, () => target.color, c => target.color = c, endValue, duration); }
    }

    public static class DOTweenModulePhysics2D
    {
        public static Tweener DOMove(this Rigidbody2D target, Vector2 endValue, float duration, bool snapping = false)
        {
            return Tweener.To(target, () => target.position, target.MovePosition, endValue, duration, snapping);
        }
        public static Tweener DOMoveX(this Rigidbody2D target, float endValue, float duration, bool snapping = false)
        {
            return Motions.Axis(target, () => target.position, v => target.MovePosition(v), 0, endValue, duration, snapping);
        }
        public static Tweener DOMoveY(this Rigidbody2D target, float endValue, float duration, bool snapping = false)
        {
            return Motions.Axis(target, () => target.position, v => target.MovePosition(v), 1, endValue, duration, snapping);
        }
        public static Tweener DORotate(this Rigidbody2D target, float endValue, float duration)
        {
            return Tweener.To(target, () => target.rotation, target.MoveRotation, endValue, duration);
        }
        public static Sequence DOJump(this Rigidbody2D target, Vector2 endValue, float jumpPower, int numJumps, float duration, bool snapping = false)
        {
            return Motions.Jump(target, () => target.position, v => target.MovePosition(v), endValue, jumpPower, numJumps, duration, snapping);
        }
    }

    public static class DOTweenModuleUnityVersion
    {
        sealed class TweenWait : CustomYieldInstruction
        {
            readonly Func<bool> m_wait;
            public TweenWait(Func<bool> wait) { m_wait = wait; }
            public override bool keepWaiting { get { return m_wait(); } }
        }

        public static Sequence DOGradientColor(this Material target, Gradient gradient, float duration) { return Motions.Gradient(target, c => target.color = c, gradient, duration); }
        public static Sequence DOGradientColor(this Material target, Gradient gradient, string property, float duration)
        {
            return Motions.Gradient(target, c => target.SetColor(property, c), gradient, duration);
        }
        public static CustomYieldInstruction WaitForCompletion(this Tween t, bool returnCustomYieldInstruction) { return new TweenWait(() => t.active && !t.isComplete); }
        public static CustomYieldInstruction WaitForRewind(this Tween t, bool returnCustomYieldInstruction) { return new TweenWait(() => t.active && t.position > 0f); }
        public static CustomYieldInstruction WaitForKill(this Tween t, bool returnCustomYieldInstruction) { return new TweenWait(() => t.active); }
        public static CustomYieldInstruction WaitForElapsedLoops(this Tween t, int elapsedLoops, bool returnCustomYieldInstruction)
        {
            return new TweenWait(() => t.active && t.CompletedLoops < elapsedLoops);
        }
        public static CustomYieldInstruction WaitForPosition(this Tween t, float position, bool returnCustomYieldInstruction) { return new TweenWait(() => t.active && t.position < position); }
        public static CustomYieldInstruction WaitForStart(this Tween t, bool returnCustomYieldInstruction) { return new TweenWait(() => t.active && !t.started); }
    }

    public static class DOTweenModuleUtils
    {
        /// <summary>Hooks the tween clock to the engine's frames.</summary>
        public static void Init() { TweenManager.Init(); }
    }

    public static class DOTweenProShortcuts
    {
        public static Tweener DOSpiral(this Transform target, float duration, Vector3? axis = null, SpiralMode mode = SpiralMode.Expand, float speed = 1f, float frequency = 10f, float depth = 0f, bool snapping = false)
        {
            return Spiral(target, () => target.position, v => target.position = v, duration, axis, mode, speed, frequency, depth, snapping);
        }
        public static Tweener DOSpiral(this Rigidbody target, float duration, Vector3? axis = null, SpiralMode mode = SpiralMode.Expand, float speed = 1f, float frequency = 10f, float depth = 0f, bool snapping = false)
        {
            return Spiral(target, () => target.position, target.MovePosition, duration, axis, mode, speed, frequency, depth, snapping);
        }

        /// <summary>Turns frequency times a second round the axis, the radius growing at speed (shrinking back in the second half for ExpandThenContract), moving depth a second along the axis.</summary>
        static Tweener Spiral(object target, DOGetter<Vector3> getter, DOSetter<Vector3> setter, float duration, Vector3? axis, SpiralMode mode, float speed, float frequency, float depth, bool snapping)
        {
            Vector3 a = (axis ?? Vector3.forward).normalized;
            Vector3 u = Vector3.Cross(a, Mathf.Abs(a.y) < 0.99f ? Vector3.up : Vector3.right).normalized, w = Vector3.Cross(a, u);
            return Tweener.Custom(target, getter, Motions.Snap(setter, snapping), duration, (start, e) =>
            {
                float s = e * duration, angle = 2f * Mathf.PI * frequency * s;
                float radius = speed * (mode == SpiralMode.ExpandThenContract && s > duration / 2f ? duration - s : s);
                return start + (u * Mathf.Cos(angle) + w * Mathf.Sin(angle)) * radius + a * (depth * s);
            }).SetEase(Ease.Linear);
        }
    }
}
