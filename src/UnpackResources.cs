/*
 * Copies the asset bundles that ship as streaming assets into Unity's bundle cache and records
 * completion in a PlayerPrefs flag, so later calls to StartUnpack return at once. StartUnpack
 * walks the AssetManager path data and creates a CacheLoadTask for each bundle whose hash version
 * is not cached yet. A shared handler counts the task finishes. getProgress and the count getters
 * read those same counters.
 */
using UnityEngine;
using System.Collections.Generic;
using customerPath;
using asset;
using task;

[SLua.CustomExLuaClass]
public class UnpackResources : Utils.Singleton<UnpackResources>
{
	public delegate void UnpackFinishedHandler();
	public delegate void UnpackErrorHandler(int errorCode);
	public event UnpackFinishedHandler EventFinished;
	public event UnpackErrorHandler EventError;

	private bool _bCompelete = false;

	/// <summary>
	/// Counts the tasks StartUnpack created; once it is nonzero, later StartUnpack calls return
	/// without rescanning.
	/// </summary>
	private int _iLoadingCount = 0;
	/// <summary>
	/// Counts finishes of every kind: success, failure or manual.
	/// </summary>
	private int _iLoadedCount = 0;
	/// <summary>
	/// Counts only non-manual successful finishes; when it equals _iLoadingCount, the flag is
	/// persisted.
	/// </summary>
	private int _iLoadedOKCount = 0;

	public UnpackResources(string strName, string strHttp, uint crc = 0, bool isAutoStart = true)
	{
		_bCompelete = false;
	}

	public bool IsUnpacked()
	{
		return PlayerPrefs.GetInt("UnpackResources", 0) == 1;
	}

	public void SetUnpacked()
	{
		PlayerPrefs.SetInt("UnpackResources", 1);
	}

	public void StartUnpack()
	{
		if (IsUnpacked())
		{
			_bCompelete = true;
			return;
		}

		if (_iLoadingCount > 0)
		{
			//still unpacking...
			return;
		}

		Dictionary<string, SAssetBundleData>.Enumerator iter = AssetManager.getInstance().PathData.getAssetsListEnumerator();
		uint crc = 0;

		while (iter.MoveNext())
		{
			string key = iter.Current.Key;
			SAssetBundleData value = iter.Current.Value;

			if (value.eType == EAssetPathType.eStreamingAssets)
			{
				crc = value.md5;

				var bundlePath = AssetManager.getInstance().PathData.urlForWWW(key, value.eType);

				CachedAssetBundle bundleInfo = new CachedAssetBundle();
				bundleInfo.name = key;
				// Cache lookup uses the name plus the parsed hash, so a bundle whose hash changed
				// is loaded again.
				bundleInfo.hash = Hash128.Parse(value.hash);

				if (Caching.IsVersionCached(bundleInfo))
				{
					continue;
				}

				_iLoadingCount++;

				CacheLoadTask task = new CacheLoadTask(bundleInfo, bundlePath, crc);
				// Every finish counts toward completion before success is checked. With three
				// tasks and one failure, EventFinished still fires and EventError(1) is raised
				// once, but the success count stops at 2, so SetUnpacked is not called.
				task.EventFinished += delegate (bool manual, TaskBase currentTask)
				{
					_iLoadedCount++;

					if (_iLoadingCount == _iLoadedCount)
					{
						_bCompelete = true;
						if (EventFinished != null)
						{
							EventFinished();
						}
					}

					if(!manual)
					{
						if(!currentTask._bSuccess)
						{
							if(EventError != null)
							{
								EventError(1);
							}
						}
						else
						{
							_iLoadedOKCount++;
							if (_iLoadingCount == _iLoadedOKCount)
							{
								SetUnpacked();
							}	
						}
					}
					return;
				};
			}
		}

		// Nothing needed caching, so the method finishes and persists the flag at once.
		if(_iLoadingCount == 0)
		{
			_bCompelete = true;
			if (EventFinished != null)
			{
				EventFinished();
			}

			SetUnpacked();
		}
	}

	public float getProgress()
	{
		if (_bCompelete)
		{
			return 1.0f;
		}

		if (_iLoadingCount == 0)
		{
			return 0.0f;
		}
		else
		{
			// Failed finishes also advance this value; for example, 3 of 4 finished gives 0.75.
			return (float)_iLoadedCount / _iLoadingCount;
		}

	}

	public int getLoadedCount()
	{
		return _iLoadedCount;
	}

	public int getLoadingCount()
	{
		return _iLoadingCount;
	}
}
