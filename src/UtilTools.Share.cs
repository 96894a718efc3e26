using System.IO;
using UnityEngine;

/// <summary>Screenshots, photos, movies and WeChat sharing, through the engine and jarTools.</summary>
public partial class UtilTools
{
    private const string SCREENSHOT_FILE = "screenshot.png";

    /// <summary>Saves the screen under the persistent folder, for ShareImageToWeChat.</summary>
    public static void SaveScreenshot()
    {
        ScreenCapture.CaptureScreenshot(SCREENSHOT_FILE);
    }

    public static void PickPhotoFormAlbum(string callbackGoName, bool allowsEditing, int width, int height, string savePhotoName)
    {
        jarTools.PickPhoto(callbackGoName, false, allowsEditing, width, height, savePhotoName);
    }

    public static void pickPhotoFromCamera(string callbackGoName, bool allowsEditing, int width, int height, string savePhotoName)
    {
        jarTools.PickPhoto(callbackGoName, true, allowsEditing, width, height, savePhotoName);
    }

    /// <summary>
    /// Plays a movie from StreamingAssets over the whole screen, on a background of transparentColor (0xRRGGBB), scaled by
    /// scaleType (FullScreenMovieScalingMode); a touch skips it. The callback runs when it is over.
    /// </summary>
    public static void PlayMovie(string path, string guid, int ret, int transparentColor, int scaleType, int quality, onPlayVideoComplete onPlayVideoComplete)
    {
        Color bgColor = new Color32((byte)(transparentColor >> 16), (byte)(transparentColor >> 8), (byte)transparentColor, 0xff);
        Handheld.PlayFullScreenMovie(path, bgColor, FullScreenMovieControlMode.CancelOnInput, (FullScreenMovieScalingMode)scaleType);
        if (onPlayVideoComplete != null)
            onPlayVideoComplete();
    }

    public static void ShareWeChat(string iosUrl, string shareTitle, string shareDesc)
    {
        jarTools.ShareWebPage(iosUrl, shareTitle, shareDesc, false);
    }

    public static void ShareWeChatMoments(string title, string description, string webpageUrl)
    {
        jarTools.ShareWebPage(webpageUrl, title, description, true);
    }

    /// <summary>Shares the promotion page of the server sid.</summary>
    public static void ShareWeChatForTuiGuang(string shareTitle, string shareDesc, string tuiGuangUrl, int sid)
    {
        jarTools.ShareWebPage(tuiGuangUrl + (tuiGuangUrl.Contains("?") ? "&" : "?") + "sid=" + sid, shareTitle, shareDesc, false);
    }

    public static void SharePictrueToWeChat(string filePathName, bool pengYouQuan)
    {
        jarTools.ShareImage(filePathName, pengYouQuan);
    }

    /// <summary>Shares the screenshot SaveScreenshot took.</summary>
    public static void ShareImageToWeChat(bool friendsCircle)
    {
        SharePictrueToWeChat(Path.Combine(Application.persistentDataPath, SCREENSHOT_FILE), friendsCircle);
    }
}
