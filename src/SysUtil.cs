/*
 * Formats dates and times as zero-padded, hyphen-separated strings with no characters unusable in
 * file names.
 */
using System;
using LitJson;
using UnityEngine;
using UnityEngine.SceneManagement;
using BestHTTP;
using Assets.MyScript.pdkUI;
using DG.Tweening;

/// <summary>
/// 通用工具类
/// </summary>
public class SysUtil
{
    public static string FormatDateAsFileNameString(DateTime dt)
    {
        return String.Format("{0:0000}-{1:00}-{2:00}", dt.Year, dt.Month, dt.Day);
    }
    public static string FormatTimeAsFileNameString(DateTime dt)
    {
        // For example, 9:05:03 becomes 09-05-03.
        return String.Format("{0:00}-{1:00}-{2:00}", dt.Hour, dt.Minute, dt.Second);
    }
}
