using System;
using System.IO;
using System.Text;
using UnityEngine;
using sdk;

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
        jarTools.ShareWebPage(WithQuery(tuiGuangUrl, "sid", sid), shareTitle, shareDesc, false);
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

    /// <summary>Shares the page inviting friends to the player's group on server sid (SDKManager.FriendGroupInviteURL).</summary>
    public static void FriendGroupInviteLua(int sid, string extraData, string serverName, string nickName, string roleName)
    {
        string url = WithQuery(SDKManager.FriendGroupInviteURL, "sid", sid, "extraData", extraData, "serverName", serverName, "nickName", nickName, "roleName", roleName);
        jarTools.ShareWebPage(url, nickName, serverName, false);
    }

    /// <summary>Shares the game's page for the player on server sid (SDKManager.ShareWebURL).</summary>
    public static void ShareWebToWeChatLua(int sid, string extraData, string areaName, string nickName, string roleName)
    {
        string url = WithQuery(SDKManager.ShareWebURL, "sid", sid, "extraData", extraData, "areaName", areaName, "nickName", nickName, "roleName", roleName);
        jarTools.ShareWebPage(url, nickName, areaName, false);
    }

    /// <summary>Shares the picture page of a feature (gongnengId) for the player (SDKManager.SharePicURL), the picture at path.</summary>
    public static void ShareWeChatPic(int gongnengId, string path, string name, string lv, string professionId, string signatureid, string shareCode, string serverId, string roleId)
    {
        string url = WithQuery(SDKManager.SharePicURL, "gongnengId", gongnengId, "path", path, "name", name, "lv", lv, "professionId", professionId,
            "signatureid", signatureid, "shareCode", shareCode, "serverId", serverId, "roleId", roleId);
        jarTools.ShareWebPage(url, name, lv, false);
    }

    /// <summary>The URL with the name, value pairs added as its query.</summary>
    private static string WithQuery(string url, params object[] pairs)
    {
        StringBuilder sb = new StringBuilder(url);
        for (int i = 0; i + 1 < pairs.Length; i += 2)
            sb.Append(i == 0 && !url.Contains("?") ? "?" : "&").Append(pairs[i]).Append('=').Append(Uri.EscapeDataString(Convert.ToString(pairs[i + 1]) ?? ""));
        return sb.ToString();
    }
}
