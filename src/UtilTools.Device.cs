using UnityEngine;
using UnityEngine.UI;
using System.IO;
using Utils;
using sdk;
using Scene;

/// <summary>
/// The phone and the app: clipboard, message boxes, voice messages and payment settings (through jarTools), versions and the
/// SDK's answers, frame rate, log, avatars.
/// </summary>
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

    /// <summary>The resource version in use; this client applies no resource update, so it is the package's.</summary>
    public static string GetCurSourceVersion()
    {
        return ClientDefine.LOCAL_SOURCE_VERSION;
    }

    /// <summary>Compares the server's versions with this client's again (StartUpScene).</summary>
    public static void CheckIsNeedUpdate()
    {
        Object.FindObjectOfType<StartUpScene>().CheckIsNeedUpdate();
    }

    public static bool isAppStoreVersion()
    {
        return SDKManager.isAppStoreVersion();
    }

    /// <summary>Whether this is the package sent for the store's review (the "green" package of ClientDefine.ini).</summary>
    public static bool IsReviewingVersion()
    {
        return ClientDefine.isGreenPackage;
    }

    /// <summary>The channel's id.</summary>
    public static int GetQID()
    {
        return SDKManager.Q_ID;
    }

    public static void InitPayConfig(string appId, string appKey)
    {
        jarTools.InitPayConfig(appId, appKey);
    }

    /// <summary>Uploads the recorded voice message; the result goes to the object.</summary>
    public static void UpdateAudioFile(string audioName, GameObject gameobject)
    {
        jarTools.UploadAudio(audioName, gameobject.name, false);
    }

    /// <summary>Uploads a voice message and turns it into text; the text goes to the object.</summary>
    public static void UploadAudioFileAndToText(string filePathName, GameObject gameObject)
    {
        jarTools.UploadAudio(filePathName, gameObject.name, true);
    }

    public static void asyncAudioUploadFile(string filename)
    {
        jarTools.UploadAudio(filename, null, false);
    }

    /// <summary>Downloads a voice message and plays it; the object hears when it ends.</summary>
    public static void LoadAudioFile(string audioName, GameObject gameobject)
    {
        jarTools.PlayAudio(audioName, gameobject.name);
    }

    /// <summary>Deletes the voice messages kept under the persistent folder.</summary>
    public static void clearAllAudio()
    {
        string folder = Path.Combine(Application.persistentDataPath, "Audio");
        if (Directory.Exists(folder))
            Directory.Delete(folder, true);
    }
}
