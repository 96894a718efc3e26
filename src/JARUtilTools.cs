using UnityEngine;
using Utils;

/// <summary>
/// The bridge to the phone's native side (a jar on Android): clipboard, message boxes, the photo picker, WeChat sharing,
/// voice messages and the payment SDK's settings.
/// There is no phone here: this stand-in keeps the clipboard in memory and writes what it would show or send to the log; the
/// photo picker finds no album or camera, and there is no voice service.
/// </summary>
public class JARUtilTools
{
    private string _clipboard = "";

    public void CopyTextToClipboard(string text)
    {
        _clipboard = text ?? "";
    }

    public string GetTextFromClipboard()
    {
        return _clipboard;
    }

    /// <summary>A native message box; here a line in the log.</summary>
    public void ShowMessageDialog(string title, string message)
    {
        LogSys.Log("[" + title + "] " + message);
    }

    /// <summary>Opens the album or the camera; the picked photo would be saved as savePhotoName and sent to callbackGoName.</summary>
    public void PickPhoto(string callbackGoName, bool fromCamera, bool allowsEditing, int width, int height, string savePhotoName)
    {
        LogSys.LogWarning("PickPhoto: no " + (fromCamera ? "camera" : "album") + " on this device");
    }

    /// <summary>Shares a web page to a WeChat chat, or to Moments.</summary>
    public void ShareWebPage(string url, string title, string description, bool moments)
    {
        LogSys.Log("WeChat share " + (moments ? "to Moments" : "to a chat") + ": " + title + " - " + description + " " + url);
    }

    /// <summary>Shares a picture file to a WeChat chat, or to Moments.</summary>
    public void ShareImage(string filePath, bool moments)
    {
        LogSys.Log("WeChat share " + (moments ? "to Moments" : "to a chat") + ": " + filePath);
    }

    /// <summary>Uploads a recorded voice message (turned into text too when toText is set); the result goes to callbackGoName.</summary>
    public void UploadAudio(string fileName, string callbackGoName, bool toText)
    {
        LogSys.LogWarning("UploadAudio " + fileName + ": no voice service on this device");
    }

    /// <summary>Downloads a voice message and plays it; callbackGoName hears when it ends.</summary>
    public void PlayAudio(string audioName, string callbackGoName)
    {
        LogSys.LogWarning("PlayAudio " + audioName + ": no voice service on this device");
    }

    public void InitPayConfig(string appId, string appKey)
    {
        LogSys.Log("Pay config: app " + appId);
    }
}
