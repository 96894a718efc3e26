using System.IO;
using UnityEngine;
using task;

namespace asset
{
    // [Battle client]'s part of AssetManager, until the [Assets] issue's lands: the loads the
    // battle makes, from Resources (paths as the battle names them, extension left off).
    public partial class AssetManager : Utils.Singleton<AssetManager>
    {
        private static string resourcePath(string path)
        {
            return Path.ChangeExtension(path, null).Replace('\\', '/');
        }

        public GameObject loadPrefab(string path, bool bCache = true)
        {
            return Resources.Load(resourcePath(path), typeof(GameObject)) as GameObject;
        }

        public Texture loadTexture(string path, bool bCache)
        {
            return loadAsset<Texture>(path, bCache);
        }

        public T loadAsset<T>(string path, bool bCache) where T : Object
        {
            return Resources.Load(resourcePath(path), typeof(T)) as T;
        }

        public Object getAsset(string path, bool bCache)
        {
            return Resources.Load(resourcePath(path));
        }

        /// <summary>Loads the asset and calls back when it is ready (at once: Resources loads in place).</summary>
        public void loadAssetAsync(string path, TaskBase.FinishedHandler onFinished)
        {
            bool bSuccess = getAsset(path, true) != null;
            if (onFinished != null)
                onFinished(bSuccess, null);
        }

        public void minusAssetbundleRefCount(string path, int nCount)
        {
        }

        public void regularlyClearAssets()
        {
            Resources.UnloadUnusedAssets();
        }
    }
}
