using UnityEngine;
using LuaInterface;
using Utils;


public class Timer : System.IComparable
{
    public Timer(float delayTime, TimerEvent callback, int type = 1, bool inactiveWhenSceneChange = true)
    {
        // Type 1 counts in game time. Other types use the wall clock: file time is in 100 ns
        // ticks, so /10000 gives ms.
        if (type == 1)
            _triggerTime = (long)((delayTime + UnityEngine.Time.time) * 1000);
        else
            _triggerTime = (long)(delayTime * 1000) + (System.DateTime.Now.ToFileTime() / 10000);
        _callback += callback;
        _active = true;
        _inactiveWhenSceneChange = inactiveWhenSceneChange;
        // Creating a timer schedules it; no separate start call.
        TimerManager.GetInstance().AddTimer(this, type);
    }

    public int CompareTo(object other)
    {
        // Reversed order: an earlier trigger time compares as greater.
        return (other as Timer)._triggerTime.CompareTo(_triggerTime);
    }

    public virtual void Callback()
    {
        if (_callback == null)
            return;
        // Callback exceptions are logged and not thrown on.
        try
        {
            _callback();
        }
        catch (System.Exception exception)
        {
            LogSys.Log(exception.ToString());
        }
    }

    public event TimerEvent _callback;
    public bool _active;

    // 场景切换时是否要停止计时器
    public bool _inactiveWhenSceneChange;

    public long _triggerTime;
}

public class PeriodicTimer : Timer
{
    public PeriodicTimer(float delayTime, TimerEvent callback, float periodic, 
        int type = 1, int topLimit = 0, bool inactiveWhenSceneChange = true)
        : base(delayTime, callback, type, inactiveWhenSceneChange)
    {
        _periodic = (long)(periodic * 1000);
        _runTime = 0;
        _topLimit = topLimit;
        _type = type;
    }

    override public void Callback()
    {
        base.Callback();
        // Adds the period to the last trigger time, not to now, so a late callback does not shift
        // the schedule.
        _triggerTime += _periodic;
        _runTime += 1;
        // A topLimit of 0 repeats without end; 3 runs three times in all.
        if (_topLimit == 0 || _runTime < _topLimit)
            TimerManager.GetInstance().AddTimer(this, _type);
    }

    public long _periodic;
    public int _runTime;
    public int _topLimit;
    public int _type;
}

/// <summary>
/// Holds the scheduled timers and fires the due ones once a frame: type 1 against game time, the others
/// against the wall clock, both in ms. It lives on the "Singleton" object, so the frame loop ticks it.
/// </summary>
public class TimerManager : Singleton<TimerManager>
{
    // Each list is kept in Timer's order, so the timer due first is the last one.
    private System.Collections.Generic.List<Timer> _gameTimers = new System.Collections.Generic.List<Timer>();
    private System.Collections.Generic.List<Timer> _realTimers = new System.Collections.Generic.List<Timer>();

    public static TimerManager GetInstance()
    {
        return getInstance();
    }

    public void AddTimer(Timer timer, int type)
    {
        System.Collections.Generic.List<Timer> timers = type == 1 ? _gameTimers : _realTimers;
        timers.Add(timer);
        timers.Sort();
    }

    void Update()
    {
        Trigger(_gameTimers, (long)(UnityEngine.Time.time * 1000));
        Trigger(_realTimers, System.DateTime.Now.ToFileTime() / 10000);
    }

    // Takes out every timer due by now, then fires them; a periodic timer that adds itself back waits for the next frame.
    private void Trigger(System.Collections.Generic.List<Timer> timers, long now)
    {
        int first = timers.FindLastIndex(t => t._triggerTime > now) + 1;
        Timer[] due = timers.GetRange(first, timers.Count - first).ToArray();
        timers.RemoveRange(first, due.Length);
        for (int i = due.Length - 1; i >= 0; i--)
        {
            if (due[i]._active)
                due[i].Callback();
        }
    }
}
