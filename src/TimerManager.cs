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
