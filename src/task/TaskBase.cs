using System;
using System.Collections;
using UnityEngine;

namespace task
{
	/// <summary>
	/// A load task: taskExec does the work as a coroutine. A task made with autoStart is started at once by
	/// TaskCacheManager (cache tasks, at most MAX_CONCURRENCY_TASK at a time) or else by TaskManager.
	/// </summary>
	public class TaskBase
	{
		/// <summary>manual is true when the task was stopped rather than run to its end.</summary>
		public delegate void FinishedHandler(bool manual, TaskBase task);
		public event FinishedHandler EventFinished;

		public string _taskName = string.Empty;
		public bool _bSuccess = false;

		private bool _bFinished = false;
		private bool _bStopped = false;

		public TaskBase(bool autoStart = true, bool bCacheTask = false)
		{
			if (!autoStart)
				return;

			if (bCacheTask)
				Utils.Singleton<TaskCacheManager>.getInstance().startTask(this);
			else
				Utils.Singleton<TaskManager>.getInstance().startTask(this);
		}

		/// <summary>
		/// What the managers run. It waits a frame first, so the task's constructor has ended before taskExec starts.
		/// </summary>
		public IEnumerator coroutineWrapper()
		{
			yield return null;

			IEnumerator exec = taskExec();
			while (!_bStopped && exec.MoveNext())
				yield return exec.Current;

			if (_bStopped)
				(exec as IDisposable)?.Dispose();
			else
				finishExec();
		}

		public void finishExec()
		{
			_bFinished = true;
			if (EventFinished != null)
				EventFinished(false, this);
		}

		public void stop()
		{
			if (_bStopped || _bFinished)
				return;

			_bStopped = true;
			if (EventFinished != null)
				EventFinished(true, this);
		}

		public virtual IEnumerator taskExec()
		{
			yield break;
		}

		public virtual float getProgress()
		{
			return _bFinished ? 1.0f : 0.0f;
		}

		public virtual AssetBundle getTargetAssetbundle()
		{
			return null;
		}
	}
}
