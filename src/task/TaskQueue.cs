using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace task
{
	/// <summary>
	/// Runs its tasks one after another inside a single coroutine and calls finishExec on each one
	/// after its taskExec ends. Progress is the fraction of tasks finished.
	/// </summary>
	public class TaskQueue : TaskBase
	{
		float _fProgress = 0.0f;
		List<TaskBase> _queue = new List<TaskBase>();
		
		public TaskQueue(TaskBase[] tasks, bool bAutoStart = true) : base(bAutoStart)
		{
			foreach(TaskBase tb in tasks)
			{
				_queue.Add(tb);
			}
		}

		public TaskQueue(TaskBase tb, bool bAutoStart = true) : base(bAutoStart)
		{
			_queue.Add(tb);
		}

		public override IEnumerator taskExec()
		{
			for(int i = 0; i< _queue.Count; i++)
			{
				// Yielding the nested enumerator runs it to the end before the next task starts.
				yield return _queue[i].taskExec();
				_queue[i].finishExec();
				_fProgress++;
			}
		}

		public override float getProgress()
		{
			if (_queue.Count > 0)
			{
				return _fProgress / _queue.Count;
			}		

			// An empty queue reports 1.
			return 1.0f;
		}
	}
}
