// Stand-in for the Unity engine: asset bundles, the bundle cache and web requests (UnityWebRequest over HttpClient and plain files).
// A bundle is a plain text file: each asset starts with a line "--- <asset file name>", the lines below it are its contents
// (a prefab in the plain prefab form, or text). The cache keeps downloaded bundles under persistentDataPath/Cache/<name>/<hash>.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using UnityEngine.Networking;

namespace UnityEngine
{
    public struct Hash128
    {
        string m_hex;

        /// <summary>Up to 32 hex digits; what follows the first non-hex character is dropped, as is what is left out padded with 0.</summary>
        public static Hash128 Parse(string hashString)
        {
            string hex = new string((hashString ?? "").ToLowerInvariant().TakeWhile(Uri.IsHexDigit).Take(32).ToArray());
            return new Hash128 { m_hex = hex.PadRight(32, '0') };
        }
        public override string ToString() { return m_hex ?? new string('0', 32); }
    }

    public struct CachedAssetBundle
    {
        public string name { get; set; }
        public Hash128 hash { get; set; }
        public CachedAssetBundle(string name, Hash128 hash) { this.name = name; this.hash = hash; }
    }

    public static class Caching
    {
        internal static string FileOf(CachedAssetBundle bundle)
        {
            return Path.Combine(Application.persistentDataPath, "Cache", bundle.name, bundle.hash.ToString());
        }
        public static bool IsVersionCached(CachedAssetBundle cachedBundle) { return File.Exists(FileOf(cachedBundle)); }
    }

    public partial class AssetBundle : Object
    {
        readonly List<KeyValuePair<string, string>> m_assets = new List<KeyValuePair<string, string>>();

        internal static AssetBundle FromBytes(string name, byte[] data)
        {
            var bundle = new AssetBundle { name = name };
            string asset = null;
            var text = new StringBuilder();
            string all = Encoding.UTF8.GetString(data).Replace("\r", "");
            foreach (string line in (all.EndsWith("\n") ? all.Substring(0, all.Length - 1) : all).Split('\n').Append("--- "))
            {
                if (!line.StartsWith("--- ")) { if (asset != null) text.Append(line).Append('\n'); continue; }
                if (asset != null) bundle.m_assets.Add(new KeyValuePair<string, string>(asset, text.ToString()));
                asset = line.Substring(4).Trim();
                text.Clear();
            }
            return bundle;
        }

        public static AssetBundle LoadFromFile(string path)
        {
            return File.Exists(path) ? FromBytes(Path.GetFileName(path), File.ReadAllBytes(path)) : null;
        }


        /// <summary>An asset by its file name, with or without the extension; made as Resources makes one from a file.</summary>
        public Object LoadAsset(string name, Type type)
        {
            string file = Find(name);
            if (file == null) return null;
            string text = m_assets.First(a => a.Key == file).Value, assetName = Path.GetFileNameWithoutExtension(file);
            Object asset;
            if (Path.GetExtension(file).ToLowerInvariant() == ".prefab" && (type == typeof(Object) || typeof(GameObject).IsAssignableFrom(type) || typeof(Component).IsAssignableFrom(type)))
            {
                GameObject go = Prefab.Parse(assetName, text);
                return typeof(Component).IsAssignableFrom(type) ? go.GetComponent(type) : go;
            }
            else if (type == typeof(Object) || type == typeof(TextAsset)) asset = new TextAsset(text);
            else if (!typeof(Component).IsAssignableFrom(type) && type != typeof(GameObject) && !type.IsAbstract) asset = (Object)Activator.CreateInstance(type, true);
            else return null;
            asset.name = assetName;
            return asset;
        }

        string Find(string name)
        {
            foreach (var a in m_assets)
                if (string.Equals(a.Key, name, StringComparison.OrdinalIgnoreCase) || string.Equals(Path.GetFileNameWithoutExtension(a.Key), name, StringComparison.OrdinalIgnoreCase))
                    return a.Key;
            return null;
        }

        /// <summary>
        /// The argument is ignored and only this stub's stored asset texts are dropped; in Unity,
        /// passing true also destroys the objects already loaded from the bundle, which this stub
        /// leaves alone.
        /// </summary>
        public void Unload(bool unloadAllLoadedObjects) { m_assets.Clear(); }
    }
}

namespace UnityEngine.Networking
{
    public class DownloadHandler : IDisposable
    {
        internal byte[] m_data;
        public string text { get { return m_data == null ? "" : Encoding.UTF8.GetString(m_data); } }
        public virtual void Dispose() { }
    }

    public sealed class DownloadHandlerAssetBundle : DownloadHandler
    {
        internal string m_name;
        AssetBundle m_bundle;
        public AssetBundle assetBundle { get { return m_bundle ?? (m_data == null ? null : m_bundle = AssetBundle.FromBytes(m_name, m_data)); } }
        public static AssetBundle GetContent(UnityWebRequest www) { return (www.downloadHandler as DownloadHandlerAssetBundle)?.assetBundle; }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        public UnityWebRequest webRequest { get; internal set; }
        public override bool isDone { get { return webRequest.isDone; } }
        public override float progress { get { return webRequest.downloadProgress; } }
    }

    /// <summary>
    /// Fetches (GET, or POST for Post) http(s):// URLs with HttpClient (in the background; isDone turns true on the frame that sees the answer) and
    /// file:// URLs or plain paths from the disk. A request for a cached bundle reads the cache when that version is there,
    /// else downloads and stores it.
    /// </summary>
    public class UnityWebRequest : IDisposable
    {
        static readonly HttpClient s_http = new HttpClient();
        internal CachedAssetBundle? m_cached;
        Task<(byte[] data, long code, string error)> m_fetch;
        UnityWebRequestAsyncOperation m_operation;
        bool m_done;

        HttpContent m_post;

        public UnityWebRequest(string url) { this.url = url; }
        public static UnityWebRequest Get(string uri) { return new UnityWebRequest(uri) { downloadHandler = new DownloadHandler() }; }
        /// <summary>Posts postData as it is, with that content type.</summary>
        public static UnityWebRequest Post(string uri, string postData, string contentType)
        {
            return new UnityWebRequest(uri) { downloadHandler = new DownloadHandler(), m_post = new StringContent(postData, Encoding.UTF8, contentType) };
        }
        public string url { get; set; }
        public DownloadHandler downloadHandler { get; set; }
        public long responseCode { get; private set; }
        public string error { get; private set; }
        public bool isNetworkError { get; private set; }
        public bool isHttpError { get; private set; }
        /// <summary>
        /// Reads only 0 before the request is done and 1 after it, while Unity reports values in
        /// between as the body downloads.
        /// </summary>
        public float downloadProgress { get { return isDone ? 1f : 0f; } }

        public bool isDone
        {
            get
            {
                if (m_done || m_fetch == null || !m_fetch.IsCompleted) return m_done;
                Finish(m_fetch.Result);
                return true;
            }
        }

        /// <summary>
        /// Nothing here stops a second call, which runs the request again with a new operation;
        /// Unity throws when a request that was already sent is sent again.
        /// </summary>
        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            m_operation = new UnityWebRequestAsyncOperation { webRequest = this };
            if (m_cached.HasValue && Caching.IsVersionCached(m_cached.Value))
                Finish((File.ReadAllBytes(Caching.FileOf(m_cached.Value)), 200, null));
            else if (url.StartsWith("http://") || url.StartsWith("https://"))
                m_fetch = Fetch(url, m_post);
            else
            {
                string path = url.StartsWith("file://") ? new Uri(url).LocalPath : url;
                Finish(File.Exists(path) ? (File.ReadAllBytes(path), 200, null) : (null, 0, "Cannot connect to destination host"));
            }
            return m_operation;
        }

        static async Task<(byte[], long, string)> Fetch(string url, HttpContent post)
        {
            try
            {
                using (HttpResponseMessage response = await (post == null ? s_http.GetAsync(url) : s_http.PostAsync(url, post)))
                {
                    long code = (long)response.StatusCode;
                    // An error's answer keeps its body, as a success's does.
                    return (await response.Content.ReadAsByteArrayAsync(), code, response.IsSuccessStatusCode ? null : "HTTP/1.1 " + code + " " + response.ReasonPhrase);
                }
            }
            catch (Exception) { return (null, 0, "Cannot connect to destination host"); }
        }

        void Finish((byte[] data, long code, string error) result)
        {
            m_done = true;
            responseCode = result.code;
            error = result.error;
            isHttpError = result.code >= 400;
            isNetworkError = result.error != null && !isHttpError;
            if (result.error == null)
            {
                if (m_cached.HasValue && !Caching.IsVersionCached(m_cached.Value))
                {
                    string file = Caching.FileOf(m_cached.Value);
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    File.WriteAllBytes(file, result.data);
                }
            }
            if (downloadHandler != null) downloadHandler.m_data = result.data;
            m_operation?.Complete();
        }

        public void Dispose() { downloadHandler?.Dispose(); }
    }

    public static class UnityWebRequestAssetBundle
    {
        /// <summary>The crc is not checked.</summary>
        public static UnityWebRequest GetAssetBundle(string uri, uint crc)
        {
            return new UnityWebRequest(uri) { downloadHandler = new DownloadHandlerAssetBundle { m_name = Path.GetFileName(uri) } };
        }
        public static UnityWebRequest GetAssetBundle(string uri, CachedAssetBundle cachedAssetBundle, uint crc)
        {
            return new UnityWebRequest(uri) { m_cached = cachedAssetBundle, downloadHandler = new DownloadHandlerAssetBundle { m_name = cachedAssetBundle.name } };
        }
    }
}
