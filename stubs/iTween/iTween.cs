// Stand-in for the iTween plug-in: MoveTo, ScaleTo and ShakePosition each add an iTween component to the target that
// moves, scales or shakes it over the engine's frames, then removes itself. Written from the game's calls; the ease
// curves are the DOTween stand-in's, compiled into the same assembly.
using System;
using System.Collections;
using UnityEngine;
using DG.Tweening;
using DG.Tweening.Core;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        linear, easeInQuad, easeOutQuad, easeInOutQuad, easeInCubic, easeOutCubic, easeInOutCubic, easeInQuart, easeOutQuart, easeInOutQuart,
        easeInQuint, easeOutQuint, easeInOutQuint, easeInSine, easeOutSine, easeInOutSine, easeInExpo, easeOutExpo, easeInOutExpo,
        easeInCirc, easeOutCirc, easeInOutCirc, easeInBack, easeOutBack, easeInOutBack, easeInElastic, easeOutElastic, easeInOutElastic,
        easeInBounce, easeOutBounce, easeInOutBounce
    }

    /// <summary>"move", "scale" or "shake".</summary>
    string type;
    /// <summary>The "name" argument, for StopByName.</summary>
    string tweenName;
    Hashtable m_args;
    Vector3 m_from, m_to;
    float m_time, m_elapsed;
    Ease m_ease;
    bool m_ignoreTimeScale;

    /// <summary>Pairs of key and value into a table.</summary>
    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    /// <summary>Moves to "position" over "time" seconds, or at "speed" units a second.</summary>
    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
    /// <summary>Scales to "scale" over "time" or at "speed".</summary>
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
    /// <summary>Shakes by up to "amount" round where it stands, dying away over "time", then puts it back.</summary>
    public static void ShakePosition(GameObject target, Hashtable args) { Launch(target, "shake", args); }

    public static void StopByName(GameObject target, string name)
    {
        foreach (iTween t in target.GetComponents<iTween>())
            if (t.tweenName == name) t.Stop();
    }

    /// <summary>A new tween of a kind replaces the one of that kind already running on the object.</summary>
    static void Launch(GameObject target, string type, Hashtable args)
    {
        foreach (iTween old in target.GetComponents<iTween>())
            if (old.type == type) old.Stop();
        iTween t = target.AddComponent<iTween>();
        t.type = type;
        t.m_args = args;
        t.tweenName = args["name"] as string;
    }

    void Stop()
    {
        enabled = false;
        Destroy(this);
    }

    static float Number(object value, float fallback) { return value == null ? fallback : Convert.ToSingle(value); }

    void Start()
    {
        object et = m_args["easetype"];
        EaseType ease = et == null ? EaseType.linear : et is string s ? (EaseType)Enum.Parse(typeof(EaseType), s) : (EaseType)Convert.ToInt32(et);
        m_ease = ease == EaseType.linear ? Ease.Linear : (Ease)Enum.Parse(typeof(Ease), ease.ToString().Substring(4));
        m_ignoreTimeScale = m_args["ignoretimescale"] is bool b && b;
        m_from = type == "move" ? transform.position : type == "scale" ? transform.localScale : transform.localPosition;
        m_to = (Vector3)(m_args[type == "move" ? "position" : type == "scale" ? "scale" : "amount"] ?? m_from);
        float speed = Number(m_args["speed"], 0f);
        m_time = speed > 0f && type != "shake" ? Vector3.Distance(m_from, m_to) / speed : Number(m_args["time"], 1f);
    }

    void Update()
    {
        m_elapsed += m_ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
        float p = m_elapsed < m_time - 1e-5f ? m_elapsed / m_time : 1f;
        float e = EaseManager.Evaluate(m_ease, p, 1.70158f, 0f);
        if (type == "move") transform.position = Vector3.LerpUnclamped(m_from, m_to, e);
        else if (type == "scale") transform.localScale = Vector3.LerpUnclamped(m_from, m_to, e);
        else transform.localPosition = p < 1f ? m_from + Vector3.Scale(UnityEngine.Random.insideUnitSphere, m_to) * (1f - p) : m_from;
        if (p >= 1f) Stop();
    }
}
