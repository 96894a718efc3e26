using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using asset;
using customerPath;

namespace task
{
	/// <summary>
	/// Runs the tasks that are not cache tasks, all at once.
	/// </summary>
	public class TaskManager : Utils.Singleton<TaskManager>
	{
		private List<TaskBase> _listRuningTasks = new List<TaskBase>();

		public void startTask(TaskBase task)
		{
			if (null == task)
				return;

			task.EventFinished += taskFinishHandler;
			_listRuningTasks.Add(task);
			StartCoroutine(task.coroutineWrapper());
		}

		public void taskFinishHandler(bool bManual, TaskBase task)
		{
			_listRuningTasks.Remove(task);
		}

		/// <summary>
		/// Gives a completed running bundle task with this name at once. Otherwise it gives the first one still
		/// loading, or null if none is found.
		/// </summary>
		public void OtherTaskLoadingAssetPath(out AssetBundleLoadTaskItem taskLoading, string assetBundlePath)
		{
			taskLoading = null;

			foreach (TaskBase running in _listRuningTasks)
			{
				AssetBundleLoadTaskItem task = running as AssetBundleLoadTaskItem;
				if (task == null || task._taskName != assetBundlePath)
					continue;

				if (task.IsLoadComplete())
				{
					taskLoading = task;
					return;
				}

				if (taskLoading == null && task.IsLoading())
					taskLoading = task;
			}
		}
	}

	/// <summary>
	/// Loads the asset bundle an asset path names (its dependencies first) into the AssetManager and holds one
	/// reference on it, which the caller gives back with minusAssetbundleRefCount. A path not in the asset list is a
	/// Resources asset: there is nothing to load. While another task loads the same bundle, this one waits for it.
	/// </summary>
	public class AssetBundleLoadTaskItem : TaskBase
	{
		private bool _bLoading = false;
		private bool _bCompelete = false;

		public AssetBundleLoadTaskItem(string strAssetPath) : base(true, false)
		{
			_taskName = strAssetPath.Replace("\\", "/").ToLower();
		}

		public override IEnumerator taskExec()
		{
			AssetManager manager = Utils.Singleton<AssetManager>.getInstance();
			EAssetPathType eType = manager.PathData.getAssetPathType(_taskName);
			_bSuccess = true;

			if (eType != EAssetPathType.eResources && eType != EAssetPathType.eNone)
			{
				AssetBundleLoadTaskItem other;
				Utils.Singleton<TaskManager>.getInstance().OtherTaskLoadingAssetPath(out other, _taskName);
				if (other != null)
				{
					while (!other.IsLoadComplete())
						yield return null;
				}

				_bLoading = true;
				foreach (string dep in manager.getAssetBundleDependencies(_taskName))
					yield return loadBundle(manager, dep);
				yield return loadBundle(manager, _taskName);
				_bLoading = false;

				_bSuccess = manager.isAssetbundleLoaded(_taskName);
				if (_bSuccess)
					manager.addAssetbundleRefCount(_taskName, 1);
			}

			_bCompelete = true;
		}

		private IEnumerator loadBundle(AssetManager manager, string strBundle)
		{
			if (manager.isAssetbundleLoaded(strBundle))
				yield break;

			SAssetBundleData data = manager.PathData.getAssetBundleConfig(strBundle);
			string url = manager.PathData.urlForWWW(strBundle, data.eType);
			UnityWebRequest request;
			// Bundles on this device's own storage load from there; the others go through the bundle cache.
			if (data.eType == EAssetPathType.eSDCard)
				request = UnityWebRequestAssetBundle.GetAssetBundle(url, data.md5);
			else
				request = UnityWebRequestAssetBundle.GetAssetBundle(url, new CachedAssetBundle(strBundle, Hash128.Parse(data.hash)), data.md5);

			using (request)
			{
				yield return request.SendWebRequest();
				if (request.isNetworkError || request.isHttpError)
					Debug.LogError(request.error + "      " + url);
				else
					manager.addAssetBundle(strBundle, DownloadHandlerAssetBundle.GetContent(request));
			}
		}

		public bool IsLoadComplete()
		{
			return _bCompelete;
		}

		public bool IsLoading()
		{
			return _bLoading;
		}
	}
}
