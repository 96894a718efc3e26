using UnityEngine;
using UnityEngine.UI;
using Utils;

/// <summary>The phone and the app: clipboard and message boxes (through jarTools), versions, frame rate, log, avatars.</summary>
public partial class UtilTools
{
    /// <summary>The program version the package was built with (ClientDefine.ini).</summary>
    public static string GetDefineProgramVersion()
    {
        return ClientDefine.LOCAL_PROGRAM_VERSION;
    }

    /// <summary>The resource version the package was built with (ClientDefine.ini).</summary>
    public static string GetDefineSourceVersion()
    {
        return ClientDefine.LOCAL_SOURCE_VERSION;
    }

    /// <summary>Full frame rate while a scene plays; a lower one while only UI shows.</summary>
    public static void SetFPS(FPSLevel level)
    {
        Application.targetFrameRate = level == FPSLevel.OnlyUI ? 20 : 30;
    }

    /// <summary>Turns the game's log lines on or off (warnings and errors are always written).</summary>
    public static void SetLogSwitch(bool nOpen)
    {
        ClientDefine.bEnableLog = nOpen;
    }

    /// <summary>
    /// Shows an avatar (sHeadID is its URL) on the RawImage, downloaded once and then taken from the cache under the name
    /// defHeadName, by the GameHeadLoader on the Singleton object.
    /// </summary>
    public static void LoadHead(string sHeadID, RawImage iOwner, string defHeadName)
    {
        Singleton<GameHeadLoader>.getInstance().LoadHead(sHeadID, iOwner, defHeadName);
    }

    public static void CopyString2Clipboard(string strv)
    {
        jarTools.CopyTextToClipboard(strv);
    }

    public static string GetStringFromClipboard()
    {
        return jarTools.GetTextFromClipboard();
    }

    public static void MessageDialog(string titile, string message)
    {
        jarTools.ShowMessageDialog(titile, message);
    }
}
