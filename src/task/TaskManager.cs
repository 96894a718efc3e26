using System.Collections.Generic;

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
	/// The load of an asset path's bundle (see AssetManager.loadAssetAsync): the HttpLoadTasks of the bundle and its
	/// dependencies, one after another, under the bundle's name, so that TaskManager finds it while it loads.
	/// </summary>
	public class AssetBundleLoadTaskItem : TaskQueue
	{
		public AssetBundleLoadTaskItem(string strBundle, TaskBase[] tasks) : base(tasks)
		{
			_taskName = strBundle;
		}

		public bool IsLoadComplete()
		{
			return getProgress() >= 1.0f;
		}

		public bool IsLoading()
		{
			return !IsLoadComplete();
		}
	}
}
