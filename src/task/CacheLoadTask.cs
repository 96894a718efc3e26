/*
 * Downloads one asset bundle from a URL into Unity's cache under a given name and hash, as a
 * coroutine task. taskExec waits one frame, then asks TaskManager whether another task is already
 * loading the same bundle path. If one is, the task ends unsuccessful without downloading.
 * Otherwise it sends a UnityWebRequestAssetBundle request and marks success unless a network or
 * HTTP error occurs, in which case it logs the error with the URL. Progress is reported only as 0
 * or 1.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Networking;
using Utils;

namespace task {
    public class CacheLoadTask : TaskBase {
        private CachedAssetBundle _cachConfig;
        private bool _bDownLoading = false;
        private bool _bCompelete = false;
        public uint _iCRC;
        
        public string _strTaskName = string.Empty;
        private string _strHttp = string.Empty;

        public CacheLoadTask(CachedAssetBundle cachCfg, string strHttp, uint crc = 0, bool isAutoStart = true) : base(isAutoStart, true) {
            _cachConfig = cachCfg;
            _taskName = _cachConfig.name;
            _iCRC = crc;
            _strHttp = strHttp;
            _bCompelete = false;
            _bDownLoading = false;
        }

        public override IEnumerator taskExec() {
            _bSuccess = false;

            // Yielding once defers the work to the next frame before other tasks are checked.
            yield return null;

            AssetBundleLoadTaskItem assetTask;
            Singleton<TaskManager>.getInstance().OtherTaskLoadingAssetPath(out assetTask, _cachConfig.name);
            
            if(assetTask == null) {
                _bDownLoading = true;
                // The using block disposes the request after its result is read, on both the error
                // and success paths.
                using(UnityWebRequest _downloadTask = UnityWebRequestAssetBundle.GetAssetBundle(_strHttp, _cachConfig, 0)) {
                    yield return _downloadTask.SendWebRequest();

                    if(_downloadTask.isNetworkError || _downloadTask.isHttpError)
                        Debug.LogError(_downloadTask.error + "      " + _strHttp);
                    else
                        _bSuccess = true;
                }
            }
            else {
                // A bundle already being loaded elsewhere is reported as a failure, so the owner
                // sees an unsuccessful result.
                _bSuccess = false;
            }
            
            _bCompelete = true;
            _bDownLoading = false;
        }

        public override float getProgress() {
            if(_bCompelete)
                return 1.0f;

            return 0.0f;
        }

        public bool IsLoadComplete() {
            return _bCompelete;
        }

        public bool IsLoading() {
            return _bDownLoading;
        }
    }
}
