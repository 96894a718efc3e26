using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace asset
{
    /// <summary>
    /// The AssetManager members the 2D battle calls: an asset is loaded from Resources one frame
    /// after it is asked for, kept with a count of its users, and handed out by getAsset.
    /// </summary>
    public partial class AssetManager : MonoBehaviour
    {
        Dictionary<string, Object> _loadedAssets = new Dictionary<string, Object>();
        Dictionary<string, int> _refCounts = new Dictionary<string, int>();

        public void loadAssetAsync(string fileName, task.TaskBase.FinishedHandler handler)
        {
            StartCoroutine(LoadAsset(fileName, handler));
        }

        IEnumerator LoadAsset(string fileName, task.TaskBase.FinishedHandler handler)
        {
            yield return null;
            Object asset = Resources.Load(fileName);
            if (asset != null)
            {
                _loadedAssets[fileName] = asset;
                int count;
                _refCounts.TryGetValue(fileName, out count);
                _refCounts[fileName] = count + 1;
            }
            if (handler != null)
            {
                handler(asset != null, null);
            }
        }

        public Object getAsset(string strAssetName, bool singleton)
        {
            Object asset;
            _loadedAssets.TryGetValue(strAssetName, out asset);
            return asset;
        }

        public void minusAssetbundleRefCount(string AB, int count = 1)
        {
            int current;
            if (_refCounts.TryGetValue(AB, out current))
            {
                _refCounts[AB] = current - count;
            }
        }
    }
}
