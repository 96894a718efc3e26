// Stand-in for the Unity engine: WWW, the old download class. It reads a file:// path from disk or an http(s) URL with HttpClient,
// and is done when the bytes are there; texture holds the bytes as an image.
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient s_http = new HttpClient();
        readonly Task<byte[]> m_task;

        public WWW(string url)
        {
            m_task = url.StartsWith("file://") ? Task.Run(() => File.ReadAllBytes(url.Substring(7))) : s_http.GetByteArrayAsync(url);
        }

        public bool isDone { get { return m_task.IsCompleted; } }
        public override bool keepWaiting { get { return !isDone; } }
        public string error { get { return m_task.IsFaulted ? m_task.Exception.GetBaseException().Message : null; } }
        public Texture2D texture
        {
            get
            {
                var tex = new Texture2D(2, 2);
                tex.LoadImage(isDone && error == null ? m_task.Result : new byte[0]);
                return tex;
            }
        }
        public void Dispose() { }
    }
}
