/*
 * Downloads into Unity's asset bundle cache each bundle that the asset manager marks as cache-type
 * and that is not already cached at its listed hash, creating one CacheLoadTask per bundle.
 * StartPreload builds each bundle's URL from the SDK download URL, the program version, the source
 * version and the bundle name. It then counts tasks in, and counts them out through each task's
 * finished callback. EventFinished fires once every created task has reported, and a failed
 * non-manual task raises EventError(1). A PlayerPrefs flag records a fully successful preload so
 * that later calls skip the work.
 */
using sdk;
using UnityEngine;
using System.Collections.Generic;
using customerPath;
using task;
using SLua;
using asset;
using Utils;

[CustomExLuaClass]
public class PreloadCacheResources : Singleton<PreloadCacheResources> {

    public delegate void UnpackFinishedHandler();
    public delegate void UnpackErrorHandler(int errorCode);
    
    public event UnpackFinishedHandler EventFinished;
    public event UnpackErrorHandler EventError;
    
    private List<CachedAssetBundle> _listCache = new List<CachedAssetBundle>();
    private List<uint> _listMD5 = new List<uint>();

    /// <summary>
    /// Set once all created tasks have reported, or when nothing needed loading; while set,
    /// getProgress returns 1.
    /// </summary>
    private bool _bCompelete = false;

    private string _strDownloadUrl = string.Empty;

    /// <summary>
    /// Number of tasks created, which is never decremented, so once it is nonzero a later
    /// StartPreload returns early.
    /// </summary>
    private int _iLoadingCount = 0;
    /// <summary>
    /// Tasks that reported finishing, whether successful, failed or manual.
    /// </summary>
    private int _iLoadedCount = 0;
    /// <summary>
    /// Tasks that finished non-manually with success; reaching the loading count saves the
    /// preloaded flag.
    /// </summary>
    private int _iLoadedOKCount = 0;
    
    public PreloadCacheResources(string strName, string strHttp, uint crc = 0, bool isAutoStart = true) {
        _bCompelete = false;
    }

    public bool IsPreloaded() {
        // A missing key defaults to 0, which reads as not preloaded.
        return PlayerPrefs.GetInt("PreloadResources", 0) == 1;
    }

    public static void SetPreloaded() {
        PlayerPrefs.SetInt("PreloadResources", 1);
    }

    public void StartPreload() {
        // A prior full success marks completion without scanning or downloading anything, and
        // EventFinished is not raised on this path.
        if(IsPreloaded()) {
            _bCompelete = true;
            return;
        }
        
        if(_iLoadingCount > 0)
            return;

        _strDownloadUrl = SDKManager.CacheDownloadUrl + ClientDefine.LOCAL_PROGRAM_VERSION;

        var assetNameList = Singleton<AssetManager>.getInstance().PathData.getAssetsListEnumerator();
        uint crc = 0;
        while(assetNameList.MoveNext()) {
            string strBundleName = assetNameList.Current.Key;
            SAssetBundleData stAssetBundle = assetNameList.Current.Value;
            if(stAssetBundle.eType == EAssetPathType.eCache) {
                crc = stAssetBundle.md5;
                var sourceVer = stAssetBundle.sourceVersion;
                // Empty or 1000 source versions map to a shared folder, so bundle ui.ab at version
                // 1000 resolves to downloadUrl plus program version, then /cacheresources/ui.ab.
                if(string.IsNullOrEmpty(sourceVer) || sourceVer.Equals("1000")) {
                    sourceVer = "cacheresources";
                }
                string strUrlPath = BetterString.Builder(_strDownloadUrl, "/", sourceVer, "/", strBundleName);

                CachedAssetBundle cachConfig = new CachedAssetBundle();
                cachConfig.name = strBundleName;
                cachConfig.hash = Hash128.Parse(stAssetBundle.hash);

                // Bundles already held by Caching under this name and hash are skipped and not
                // counted.
                if(Caching.IsVersionCached(cachConfig))
                    continue;

                _iLoadingCount++;
                CacheLoadTask cachTask = new CacheLoadTask(cachConfig, strUrlPath, crc);
                // Every completion is counted first, so progress advances even for failed or
                // manual ones; manual completions return before the success accounting.
                cachTask.EventFinished += (manual, currentTask) => {
                    _iLoadedCount++;

                    if(_iLoadingCount == _iLoadedCount) {
                        _bCompelete = true;
                        if(EventFinished != null)
                            EventFinished();
                    }

                    if(manual)
                        return;

                    // Each failure raises EventError(1) on its own; other tasks keep running.
                    if(currentTask._bSuccess == false) {
                        if(EventError != null)
                            EventError(1);
                    }
                    else {
                        _iLoadedOKCount++;
                        
                        // The flag is saved only if every task succeeded; for example, with 3
                        // created and 2 succeeded it stays unset and the next run retries the
                        // uncached bundles.
                        if(_iLoadingCount == _iLoadedOKCount) {
                            SetPreloaded();
                        }
                    }
                };
            }
        }

        // Nothing needed downloading, so completion is reported at once and the flag is saved.
        if(_iLoadingCount == 0) {
            _bCompelete = true;
            if(EventFinished != null)
                EventFinished();

            SetPreloaded();
        }
    }

    public void Pause() {
        // Delegates to the TaskCacheManager singleton; this class keeps no paused state of its
        // own.
        Singleton<TaskCacheManager>.getInstance().Pause();
    }

    public void Continue() {
        Singleton<TaskCacheManager>.getInstance().Continue();
    }

    public float getProgress() {
        // Otherwise returns the fraction of created tasks that have reported, so 3 of 12 gives
        // 0.25, and 0 before any task exists.
        if(_bCompelete)
            return 1.0f;

        if(_iLoadingCount == 0)
            return 0.0f;
        else {
            return (float)_iLoadedCount / _iLoadingCount;
        }
    }

    public int getLoadedCount() {
        return _iLoadedCount;
    }

    public int getLoadingCount() {
        return _iLoadingCount;
    }
}
