/*
 * Downloads one asset bundle over HTTP as a coroutine task, passing a CRC to the request. It keeps
 * the loaded bundle for getTargetAssetbundle, and progress follows the live request until the
 * download succeeds.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Networking;
using asset;

namespace task
{
	public class HttpLoadTask : TaskBase
	{
		private uint _iCRC;
		private string _strHttp = string.Empty;
		private bool _bCompelete = false;

		private UnityWebRequest _downloadTask;
		private UnityEngine.Object _assetBundle;

		public HttpLoadTask(string strHttp, uint crc, bool isAutoStart = true):base(isAutoStart)
		{
			_taskName = strHttp;
			_strHttp = strHttp;
			_iCRC = crc;
		}
		
		public override IEnumerator taskExec()
		{
			yield return null;
			// The using block disposes the request. Clearing the field afterwards makes
			// getProgress stop reading it.
			using (_downloadTask = UnityWebRequestAssetBundle.GetAssetBundle(_strHttp, _iCRC))
			{
				yield return _downloadTask.SendWebRequest();
				// On error the message is only logged; _bCompelete stays false and _assetBundle
				// stays null.
				if (_downloadTask.isHttpError || _downloadTask.isNetworkError)
				{
					Debug.Log(_downloadTask.error);
				}
				else 
				{ 
					_assetBundle = DownloadHandlerAssetBundle.GetContent(_downloadTask);
					_bCompelete = true;
					yield return _downloadTask;
				}
			}
			_downloadTask = null;
		}

		public override AssetBundle getTargetAssetbundle()
		{
			if(null == _assetBundle)
			{
				// With no downloaded bundle, the method falls back to AssetManager, looking up the
				// task name, which is the URL.
				Object data = Utils.Singleton<AssetManager>.getInstance().getAssetBundle(_taskName); 
				if(null != data)
      				{
					return data as AssetBundle;
				}
				return null;
			}

			return _assetBundle as AssetBundle;
		}

		public override float getProgress()
		{
			if(_bCompelete)
			{
				return 1.0f;
			}
			else
			{
				if(null != _downloadTask)
				{
					return _downloadTask.downloadProgress;
				}
			}
			return 0.0f;
		}
	}
}
