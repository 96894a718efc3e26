using System;
using System.Collections;
using System.IO;
using UnityEngine;
using Utils;

/// <summary>Downloads over HTTP in coroutines (reached as Singleton&lt;QuanoRia_AsyncHttpUpDown&gt;).</summary>
public class QuanoRia_AsyncHttpUpDown : MonoBehaviour
{
    /// <summary>
    /// Downloads a picture, saves it to savePath and hands it to the callback with error code 0; on a failure the callback gets
    /// -1 and no texture, and nothing is saved.
    /// </summary>
    public void DownloadTexture(string url, string savePath, Action<int, Texture2D> callback)
    {
        StartCoroutine(DownloadTextureAsync(url, savePath, callback));
    }

    IEnumerator DownloadTextureAsync(string url, string savePath, Action<int, Texture2D> callback)
    {
        WWW www = new WWW(url);
        yield return www;

        if (!string.IsNullOrEmpty(www.error))
        {
            LogSys.LogWarning("DownloadTexture " + url + ": " + www.error);
            callback(-1, null);
            yield break;
        }
        Texture2D tex = www.texture;
        Directory.CreateDirectory(Path.GetDirectoryName(savePath));
        File.WriteAllBytes(savePath, tex.EncodeToPNG());
        callback(0, tex);
    }
}
