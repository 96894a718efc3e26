using System;
using UnityEngine;

/// <summary>Time and date: Unix time stamps (seconds since 1970-01-01 UTC) and the local dates they stand for.</summary>
public partial class UtilTools
{
    static readonly DateTime s_epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    /// <summary>Seconds since the game started, with fractions: the clock the battle times its hits by.</summary>
    public static double GetCurrentTime()
    {
        return Time.realtimeSinceStartup;
    }

    /// <summary>The time stamp now.</summary>
    public static int GetTimeStamp()
    {
        return (int)(DateTime.UtcNow - s_epoch).TotalSeconds;
    }

    /// <summary>Milliseconds since 1970-01-01 UTC now.</summary>
    public static double GetMilliseconds()
    {
        return Math.Floor((DateTime.UtcNow - s_epoch).TotalMilliseconds);
    }

    /// <summary>The time stamp of a local date and time.</summary>
    public static double GetTimeStampWithHMS(int year, int mouth, int day, int hour, int minute, int second)
    {
        return ConvertDateTimeInt(new DateTime(year, mouth, day, hour, minute, second, DateTimeKind.Local), false);
    }

    /// <summary>The local date and time of a time stamp.</summary>
    public static DateTime TimeStampToDateTime(uint time)
    {
        return s_epoch.AddSeconds(time).ToLocalTime();
    }

    public static DateTime ConvertIntDateTime(uint d)
    {
        return TimeStampToDateTime(d);
    }

    /// <summary>The time stamp of a date, in seconds, or in milliseconds when inMilliseconds is set.</summary>
    public static long ConvertDateTimeInt(DateTime time, bool inMilliseconds)
    {
        TimeSpan span = time.ToUniversalTime() - s_epoch;
        return inMilliseconds ? (long)span.TotalMilliseconds : (long)span.TotalSeconds;
    }

    public static string TimeStampToString(uint time)
    {
        return TimeStampToString(time, "yyyy-MM-dd HH:mm:ss");
    }

    public static string TimeStampToString(uint time, string format)
    {
        return TimeStampToDateTime(time).ToString(format);
    }

    /// <summary>The time left from the server's time to a time stamp, as "d:hh:mm:ss" or "hh:mm:ss"; "00:00:00" once it has passed.</summary>
    public static string GetTimeSpan(uint time, int severTime)
    {
        TimeSpan left = TimeSpan.FromSeconds(Math.Max(0L, (long)time - severTime));
        return left.ToString(left.Days > 0 ? @"d\:hh\:mm\:ss" : @"hh\:mm\:ss");
    }
}
