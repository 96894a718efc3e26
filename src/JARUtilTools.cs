using UnityEngine;
using Utils;

/// <summary>
/// The bridge to the phone's native side (a jar on Android). There is no phone here: this stand-in keeps the clipboard in
/// memory and writes what it would show to the log.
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
}
