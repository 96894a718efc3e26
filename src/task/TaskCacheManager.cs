using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Networking;

namespace task
{
	/// <summary>
	/// Runs TaskBase coroutines with at most MAX_CONCURRENCY_TASK running at once and queues the
	/// rest in arrival order. Each task's EventFinished is wired to taskFinishHandler, which frees
	/// the slot and starts the oldest waiting task unless paused. Continue refills every free slot
	/// after a pause. CacheTaskLoadingAssetPath searches only the running tasks.
	/// </summary>
	public class TaskCacheManager : Utils.Singleton<TaskCacheManager>
	{
		/// <summary>
		/// This is public and mutable; the new limit applies at the next startTask or Continue
		/// check.
		/// </summary>
		public static int MAX_CONCURRENCY_TASK = 3;
		
		private bool bPause = false;

		private List<TaskBase> _listRuningTasks = new List<TaskBase>();
		private List<TaskBase> _listWaitingTasks = new List<TaskBase>();

		public void startTask(TaskBase task)
		{
			if(null == task)
				return;

			// The handler is subscribed before the task can run, so every finish frees its slot.
			task.EventFinished += taskFinishHandler;

			if (_listRuningTasks.Count < MAX_CONCURRENCY_TASK)
			{
				_listRuningTasks.Add(task);
				StartCoroutine(task.coroutineWrapper());
			}
			else
			{
				_listWaitingTasks.Add(task);
			}
		}

		public void taskFinishHandler(bool bManual, TaskBase task)
		{
        		if(_listRuningTasks.Contains(task))
			{
				_listRuningTasks.Remove(task);
			}

			// Pause only stops waiting tasks from starting. Running tasks keep going and are still
			// removed when they finish.
			if(bPause)
				return;

			if (_listWaitingTasks.Count > 0)
			{
				TaskBase nextTask = _listWaitingTasks[0];
				_listWaitingTasks.RemoveAt(0);

				_listRuningTasks.Add(nextTask);
				StartCoroutine(nextTask.coroutineWrapper());
			}
		}

		public void Pause()
		{
			bPause = true;
		}

		/// <summary>
		/// This starts waiting tasks until MAX_CONCURRENCY_TASK run. Others start as running tasks finish.
		/// </summary>
		public void Continue()
		{
			bPause = false;

			while (_listWaitingTasks.Count > 0 && _listRuningTasks.Count < MAX_CONCURRENCY_TASK)
			{
				TaskBase nextTask = _listWaitingTasks[0];
				_listWaitingTasks.RemoveAt(0);

				_listRuningTasks.Add(nextTask);
				StartCoroutine(nextTask.coroutineWrapper());
			}
		}
		
		/// <summary>
		/// Prefers a completed matching CacheLoadTask and returns it at once; otherwise it takes
		/// the first one still loading; otherwise it leaves null. For running tasks [A loading, B
		/// complete] with the same path, it returns B.
		/// </summary>
		public void CacheTaskLoadingAssetPath(out CacheLoadTask taskLoading, string assetBundlePath)
		{
			taskLoading = null;

			int count = _listRuningTasks.Count;
			bool bFound = false;

			for (int i = 0; i < count; i++)
			{
				CacheLoadTask task = _listRuningTasks[i] as CacheLoadTask;
				if (task != null && task._taskName == assetBundlePath)
				{
					if (task.IsLoadComplete())
					{
						taskLoading = task;
						return;
					}
					else if (bFound)
					{
						continue;
					}

					if (!bFound && task.IsLoading())
					{
						taskLoading = task;
						bFound = true;
					}
				}
			}
		}

		public void Start()
		{
		}

		public TaskCacheManager()
		{
		}
	}
}
