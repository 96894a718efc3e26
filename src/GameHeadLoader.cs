/*
 * Loads player avatar textures into RawImage components and keeps them in two caches: in memory,
 * keyed by player UUID, and on disk as PNG files under an Icon folder in persistent data. An INI
 * file records which URL each PNG came from. Awake sets the static Instance and reads that INI,
 * keeping only entries whose PNG exists. LoadHead chooses between the memory cache, reading the
 * local PNG and a fresh download. Both load paths end in LoadHeadComplete, which updates the
 * caches, hands the texture to other waiting images with the same URL, writes the URL back to the
 * INI and assigns the texture.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using Utils;
using UnityEngine.Networking;

public class GameHeadLoader : MonoBehaviour
{
    /// <summary>
    /// Assigned in every Awake, so the most recently awakened loader is the one callers reach.
    /// </summary>
    public static GameHeadLoader Instance;

    void Awake()
    {
        Instance = this;
        // The URL map is static, so entries read here persist across instances and scene loads.
        InitData();
    }

    void InitData()
    {
        string iconFolder = Application.persistentDataPath;
        // Backslashes become forward slashes so every path built below uses one separator style.
        iconFolder = iconFolder.Replace("\\", "/");
        if (!System.IO.Directory.Exists(string.Format("{0}/{1}", iconFolder, "Icon")))
        {
            System.IO.Directory.CreateDirectory(string.Format("{0}/{1}", iconFolder, "Icon"));
            System.IO.File.SetAttributes(string.Format("{0}/{1}", iconFolder, "Icon"), System.IO.FileAttributes.Normal);
        }

        QuanoRia_INIParser iniParser = new QuanoRia_INIParser();
        iniParser.Open(string.Format("{0}/{1}/{2}", iconFolder, "Icon", "IconConfig.ini"));

        Dictionary<string, string> iconList = iniParser.GetOneSection("IconList");
        if (iconList != null)
        {
            foreach (KeyValuePair<string, string> kvp in iconList)
            {
                // An INI entry whose PNG is missing is dropped, so LoadHead treats that player as
                // unknown and downloads again.
                if (System.IO.File.Exists(string.Format("{0}/Icon/{1}.png", iconFolder, kvp.Key)))
                    picUrlList[kvp.Key] = kvp.Value;
            }
        }

        iniParser.Close();
    }

    /// <summary>
    /// UUID to texture, filled only by LoadHeadComplete with non-null textures.
    /// </summary>
    private static Dictionary<string, Texture2D> savePic = new Dictionary<string, Texture2D>();
    /// <summary>
    /// UUID to the URL its cached PNG was downloaded from, used to notice when a player's avatar
    /// URL changes.
    /// </summary>
    private static Dictionary<string, string> picUrlList = new Dictionary<string, string>();
    /// <summary>
    /// Images keyed to the URL they are waiting for; LoadHeadComplete gives a finished texture to
    /// every entry with a matching URL.
    /// </summary>
    static private Dictionary<RawImage, string> waitUI = new Dictionary<RawImage, string>();

    public void LoadHead(string headUrl, RawImage head, string playerUUID)
    {
        if (string.IsNullOrEmpty(headUrl))
            return;

        if (head == null)
            return;

        string iconFolder = Application.persistentDataPath;
        iconFolder = iconFolder.Replace("\\", "/");
        string fileAbsolutePath = string.Format("{0}/{1}/{2}.png", iconFolder, "Icon", playerUUID);
        // Known UUID with a different URL means the avatar changed, so it is re-downloaded; the
        // same URL without a texture in memory means the PNG on disk is current and is read back.
        if (picUrlList.ContainsKey(playerUUID))
        {
            if (picUrlList[playerUUID] != headUrl)
            {
                LoadHeadAsync(head, headUrl, fileAbsolutePath, playerUUID);
                return;
            }
            else
            {
                if (!savePic.ContainsKey(playerUUID))
                {
                    fileAbsolutePath = string.Format("file://{0}", fileAbsolutePath);
                    StartCoroutine(LoadHeadFromLocal(head, headUrl, fileAbsolutePath, playerUUID));
                    return;
                }
            }
        }

        // Reached for an unknown UUID, or for a known one whose texture is already in memory.
        if (savePic.ContainsKey(playerUUID))
        {
            head.texture = savePic[playerUUID];
        }
        else
        {
            LoadHeadAsync(head, headUrl, fileAbsolutePath, playerUUID);
        }
    }

    IEnumerator LoadHeadFromLocal(RawImage head, string downloadUrl, string fileAbsolutePath, string playerUUID)
    {
        WWW www = new WWW(fileAbsolutePath);
        yield return www;

        // On a read error nothing further happens, and the image keeps whatever texture it had.
        if (www.isDone && string.IsNullOrEmpty(www.error))
        {
            LoadHeadComplete(head, www.texture, downloadUrl, playerUUID);
        }
    }

    public void LoadHeadAsync(RawImage head, string downloadUrl, string fileAbsolutePath, string playerUUID)
    {
        LogSys.Log("LoadHead Start:" + downloadUrl);
        // The PNG path is handed to the download helper. The error code is ignored, and a null
        // texture is filtered out in LoadHeadComplete.
        Singleton<QuanoRia_AsyncHttpUpDown>.getInstance().DownloadTexture(downloadUrl, fileAbsolutePath, delegate (int errorCode, Texture2D tex2d)
        {
            LoadHeadComplete(head, tex2d, downloadUrl, playerUUID);
            return;
        });
    }

    void LoadHeadComplete(RawImage head, Texture2D tex2d, string downloadUrl, string playerUUID)
    {
        // A missing image or a failed load leaves both caches and the INI untouched.
        if (head == null || tex2d == null)
            return;

        LogSys.Log("LoadHead5");
        savePic[playerUUID] = tex2d;
        if (picUrlList.ContainsKey(playerUUID))
        {
            picUrlList[playerUUID] = downloadUrl;
        }
        else
        {
            picUrlList.Add(playerUUID, downloadUrl);
        }

        // Matches are collected first and removed afterwards, because removing from a Dictionary
        // while enumerating it throws.
        List<RawImage> tmpDelList = new List<RawImage>();
        foreach (KeyValuePair<RawImage, string> kvp in waitUI)
        {
            if (kvp.Key != head && kvp.Value == downloadUrl)
            {
                kvp.Key.texture = tex2d;
                tmpDelList.Add(kvp.Key);
            }
        }

        for (int i = 0; i < tmpDelList.Count; i++)
        {
            waitUI.Remove(tmpDelList[i]);
        }

        waitUI.Remove(head);

        LogSys.Log("LoadHead6");

        QuanoRia_INIParser iniParser = new QuanoRia_INIParser();
        string iconFolder = Application.persistentDataPath;
        iniParser.Open(string.Format("{0}/{1}/{2}", iconFolder, "Icon", "IconConfig.ini"));
        // Persisting the UUID-to-URL pair lets InitData restore the mapping on the next launch.
        iniParser.WriteValue("IconList", playerUUID, downloadUrl);
        iniParser.Close();

        head.texture = tex2d;
    }
    private static List<string> audioList = new List<string>();

}
