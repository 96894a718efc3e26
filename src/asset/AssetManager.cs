/*
 * Loads game assets either from Resources or from asset bundles, choosing by the location type the
 * asset list gives for the path once it is lower-cased and its backslashes are turned into forward
 * slashes. Synchronous loads go through the private loadAsset, which first checks a cache keyed by
 * path and type name, and reads a bundle file directly only for StreamingAssets or SD-card
 * entries. loadAssetAsync builds download tasks for a bundle and its missing dependencies, and
 * when they finish it records success and adds one reference. The Instantiate overloads drop that
 * reference at once and take the prefab from the loaded bundle. regularlyClearAssets later unloads
 * the bundles that have no positive count. initPathData must run before intialize or any load,
 * because they all read PathData.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using customerPath;
using task;
using Utils;
using Object = UnityEngine.Object;

namespace asset
{
	/// <summary>
	/// Every load goes through here. An asset path named in the asset list (PathData) is an asset bundle, loaded by
	/// loadAssetAsync (or at once by loadAsset when the bundle file is on this device) and kept with a reference
	/// count; any other path loads from Resources. Assets loaded as singleton are kept and handed out again.
	/// </summary>
	public partial class AssetManager : Singleton<AssetManager>
	{
		public delegate void InitiateHandler(GameObject obj);

		public const string DEPENDENCIES_FILE = "assetsdependencies.txt";
		public const string MATS_SHADER_FILE = "matsshaderinfo.txt";
		public const string SOUNDS_FOLDER = "Sounds";

		public static bool _isFirstUseStreamingAssets = false;
		public static IPath _objPathData = null;

		private static bool _bPreLoadComplete = false;
		private static List<AudioClip> _listSounds = new List<AudioClip>();

		private bool _bInitComplete = false;
		private Dictionary<string, AssetBundle> _dicAssetBundles = new Dictionary<string, AssetBundle>();
		private Dictionary<string, int> _dicRefCount = new Dictionary<string, int>();
		private Dictionary<string, Object> _dicSingletonAssets = new Dictionary<string, Object>();
		private Dictionary<string, AssetDepRecord> _dicDependencies = new Dictionary<string, AssetDepRecord>();
		private Dictionary<string, MatsShaderInfo> _dicMatsShader = new Dictionary<string, MatsShaderInfo>();

		public bool IsFirstUseStreamingAssets { get { return _isFirstUseStreamingAssets; } }
		public IPath PathData { get { return _objPathData; } }

		/// <summary>
		/// Builds the key used by every dictionary here and by the asset list, so callers may use
		/// either slash or any case; "UI\Main.prefab" becomes "ui/main.prefab".
		/// </summary>
		private static string bundleName(string strPath)
		{
			return strPath.Replace("\\", "/").ToLower();
		}

		public void initPathData()
		{
			// PathData stays null until this runs, and every load and readRecords goes through it.
			_objPathData = new StandalonePath();
		}

		/// <summary>
		/// Reads the bundles' dependencies ("bundle: dependency, dependency") and the materials' shaders
		/// ("material: shader") from StreamingAssets.
		/// </summary>
		public void intialize()
		{
			foreach (KeyValuePair<string, string[]> record in readRecords(DEPENDENCIES_FILE))
			{
				AssetDepRecord dep = new AssetDepRecord(record.Key);
				dep._listDependencies.AddRange(record.Value);
				// A later line with the same bundle replaces the earlier record.
				_dicDependencies[record.Key] = dep;
			}
			foreach (KeyValuePair<string, string[]> record in readRecords(MATS_SHADER_FILE))
			{
				MatsShaderInfo info = new MatsShaderInfo();
				info.strMatName = record.Key;
				// A material line with nothing after the colon leaves strShaderName at its
				// default.
				if (record.Value.Length > 0)
					info.strShaderName = record.Value[0];
				_dicMatsShader[record.Key] = info;
			}
			_bInitComplete = true;
		}

		private IEnumerable<KeyValuePair<string, string[]>> readRecords(string strFile)
		{
			foreach (string line in File.ReadAllLines(PathData.streamingAssetsPathPlatform() + "/" + strFile))
			{
				int colon = line.IndexOf(':');
				// Skips lines with no colon, lines whose colon is the first character (an empty
				// key), and lines starting with "#".
				if (colon <= 0 || line.StartsWith("#"))
					continue;
				// Only truly empty entries are dropped: "a: b,,c" gives ["b","c"], but "a: b, ,c"
				// keeps a blank entry that trims to "".
				string[] values = line.Substring(colon + 1).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
				for (int i = 0; i < values.Length; i++)
					values[i] = values[i].Trim();
				yield return new KeyValuePair<string, string[]>(line.Substring(0, colon).Trim(), values);
			}
		}

		public bool IsInitComplete()
		{
			return _bInitComplete;
		}

		public AssetDepRecord getAssetDependencies(string fileName)
		{
			AssetDepRecord record;
			// The lookup key is normalised, but keys from the file are stored as written, so
			// dependency keys in the file must already be lower case with forward slashes to be
			// found.
			_dicDependencies.TryGetValue(bundleName(fileName), out record);
			return record;
		}

		public string[] getAssetBundleDependencies(string fileName)
		{
			AssetDepRecord record = getAssetDependencies(fileName);
			return record == null ? new string[0] : record._listDependencies.ToArray();
		}

		public string getMatsShaderName(string fileName)
		{
			MatsShaderInfo info;
			// Material names are matched exactly as given, with no normalisation.
			return _dicMatsShader.TryGetValue(fileName, out info) ? info.strShaderName : null;
		}

		public bool IsStreamingAssets(string strPath)
		{
			return PathData.getAssetPathType(bundleName(strPath)) == EAssetPathType.eStreamingAssets;
		}

		public Object loadAsset(string fileName, bool singleton = true)
		{
			return loadAsset(fileName, typeof(Object), singleton, true);
		}

		public T loadAsset<T>(string fileName, bool singleton = true) where T : Object
		{
			return loadAsset(fileName, typeof(T), singleton, true) as T;
		}

		public GameObject loadPrefab(string fileName, bool singleton = true)
		{
			return loadAsset<GameObject>(fileName, singleton);
		}

		public Texture loadTexture(string fileName, bool singleton = true)
		{
			return loadAsset<Texture>(fileName, singleton);
		}

		public Object loadXML(string fileName)
		{
			return loadAsset<TextAsset>(fileName, false);
		}

		/// <summary>An asset from Resources or from its bundle if that is loaded already.</summary>
		public Object getAsset(string strAssetName, bool singleton = true)
		{
			return loadAsset(strAssetName, typeof(Object), singleton, false);
		}

		private Object loadAsset(string fileName, Type type, bool singleton, bool bLoadBundle)
		{
			// Pairs the path with the type name, so one path loaded as a Texture and as an Object
			// is cached separately, e.g. "ui/icon.png|Texture".
			string strKey = bundleName(fileName) + "|" + type.Name;
			Object asset;
			// A cached Unity object that has been destroyed compares equal to null, so it is
			// loaded again rather than returned.
			if (singleton && _dicSingletonAssets.TryGetValue(strKey, out asset) && asset != null)
				return asset;

			string strBundle = bundleName(fileName);
			EAssetPathType eType = PathData.getAssetPathType(strBundle);
			// getAssetPathType reports eResources for any path missing from the list, and eNone is
			// treated the same way.
			if (eType == EAssetPathType.eResources || eType == EAssetPathType.eNone)
			{
				// Resources gets the caller's path, not the lower-cased key.
				asset = Resources.Load(PathData.getLatestVersionPath(fileName), type);
			}
			else
			{
				AssetBundle bundle = getAssetBundle(strBundle) as AssetBundle;
				// Only a bundle file on this device can be read at once; the others come through loadAssetAsync.
				if (bundle == null && bLoadBundle && (eType == EAssetPathType.eStreamingAssets || eType == EAssetPathType.eSDCard))
				{
					bundle = AssetBundle.LoadFromFile(PathData.getLatestVersionPath(strBundle));
					if (bundle != null)
						addAssetBundle(strBundle, bundle);
				}
				// The asset inside a bundle is looked up by the bundle's file name without its
				// extension; "ui/main.prefab" loads "main".
				asset = bundle == null ? null : bundle.LoadAsset(Path.GetFileNameWithoutExtension(strBundle), type);
			}

			// A failed load is not cached, so the next call tries again.
			if (singleton && asset != null)
				_dicSingletonAssets[strKey] = asset;
			return asset;
		}

		/// <summary>
		/// Loads the bundle an asset path names, its dependencies first, each one not loaded yet by an HttpLoadTask in a
		/// TaskQueue, and holds one reference on it, which the caller gives back with minusAssetbundleRefCount; then the
		/// handler is called. A path not in the asset list is a Resources asset: there is nothing to load.
		/// </summary>
		public void loadAssetAsync(string fileName, TaskBase.FinishedHandler handler)
		{
			string strBundle = bundleName(fileName);
			EAssetPathType eType = PathData.getAssetPathType(strBundle);
			bool bBundle = eType != EAssetPathType.eResources && eType != EAssetPathType.eNone;
			List<TaskBase> tasks = new List<TaskBase>();
			if (bBundle)
			{
				// Only the dependencies listed directly for this bundle are added, ahead of the
				// bundle itself; bundles already loaded get no task.
				List<string> bundles = new List<string>(getAssetBundleDependencies(strBundle));
				bundles.Add(strBundle);
				foreach (string strNeeded in bundles)
					if (!isAssetbundleLoaded(strNeeded))
						tasks.Add(bundleLoadTask(strNeeded));
			}
			AssetBundleLoadTaskItem task = new AssetBundleLoadTaskItem(strBundle, tasks.ToArray());
			task.EventFinished += (manual, tb) => {
				// Success depends on whether the bundle is in the dictionary when the task ends,
				// not on the downloads' own results; a Resources path always succeeds, and only a
				// successful bundle gains a reference.
				tb._bSuccess = !bBundle || isAssetbundleLoaded(strBundle);
				if (bBundle && tb._bSuccess)
					addAssetbundleRefCount(strBundle, 1);
			};
			// Added after the bookkeeping handler, so the caller's handler runs with _bSuccess and
			// the reference count already set.
			task.EventFinished += handler;
		}

		/// <summary>An HttpLoadTask that hands the bundle it downloads on to this manager.</summary>
		private HttpLoadTask bundleLoadTask(string strBundle)
		{
			SAssetBundleData data = PathData.getAssetBundleConfig(strBundle);
			HttpLoadTask task = new HttpLoadTask(PathData.urlForWWW(strBundle, data.eType), data.md5, false);
			task.EventFinished += (manual, tb) => {
				// A failed download registers nothing, which makes loadAssetAsync's check report
				// failure.
				if (tb.getTargetAssetbundle() != null)
					addAssetBundle(strBundle, tb.getTargetAssetbundle());
			};
			return task;
		}

		public void addAssetBundle(string strABName, Object assetBundle)
		{
			// An object that is not an AssetBundle is stored as null, which isAssetbundleLoaded
			// treats as not loaded.
			_dicAssetBundles[bundleName(strABName)] = assetBundle as AssetBundle;
		}

		public bool isAssetbundleLoaded(string assetBundleName)
		{
			return getAssetBundle(assetBundleName) != null;
		}

		public Object getAssetBundle(string ABKey)
		{
			AssetBundle bundle;
			_dicAssetBundles.TryGetValue(bundleName(ABKey), out bundle);
			return bundle;
		}

		public void addAssetbundleRefCount(string AB, int count = 1)
		{
			int refCount;
			_dicRefCount.TryGetValue(bundleName(AB), out refCount);
			// A bundle with no entry starts from zero.
			_dicRefCount[bundleName(AB)] = refCount + count;
		}

		public void minusAssetbundleRefCount(string AB, int count = 1)
		{
			int refCount;
			_dicRefCount.TryGetValue(bundleName(AB), out refCount);
			// Clamped at zero, so extra releases cannot go negative; a count of 1 minus 3 gives 0.
			_dicRefCount[bundleName(AB)] = Math.Max(0, refCount - count);
		}

		public void removeAssetbundle(string AB)
		{
			AssetBundle bundle = getAssetBundle(AB) as AssetBundle;
			if (bundle != null)
				bundle.Unload(false);
			_dicAssetBundles.Remove(bundleName(AB));
			// The count goes with the bundle, so a later load starts again from zero.
			_dicRefCount.Remove(bundleName(AB));
		}

		/// <summary>
		/// Unloads the bundles nobody holds a reference on and no held bundle depends on, then the unused Resources assets.
		/// </summary>
		public void regularlyClearAssets()
		{
			// Holds each bundle with a positive count plus its direct dependencies: with a=1
			// depending on b, and c=0, bundles a and b stay and c is unloaded. Bundles loaded only
			// by the synchronous loadAsset never gain a count, so they are unloaded here.
			HashSet<string> held = new HashSet<string>();
			foreach (KeyValuePair<string, int> refCount in _dicRefCount)
			{
				if (refCount.Value <= 0)
					continue;
				held.Add(refCount.Key);
				held.UnionWith(getAssetBundleDependencies(refCount.Key));
			}
			// Iterates over a copy of the keys because removeAssetbundle changes the dictionary.
			foreach (string strBundle in new List<string>(_dicAssetBundles.Keys))
				if (!held.Contains(strBundle))
					removeAssetbundle(strBundle);
			UnloadUnusedResourcesAssets();
		}

		public void UnloadUnusedResourcesAssets()
		{
			Resources.UnloadUnusedAssets();
		}

		public void ClearAll()
		{
			foreach (string strBundle in new List<string>(_dicAssetBundles.Keys))
				removeAssetbundle(strBundle);
			// Emptying the cache makes later loads fetch the assets again instead of returning
			// ones from unloaded bundles.
			_dicSingletonAssets.Clear();
			UnloadUnusedResourcesAssets();
		}

		public void Instantiate(string strPrefab, InitiateHandler handler, string[] strArguments)
		{
			loadAssetAsync(strPrefab, (manual, task) => {
				// Releases the reference loadAssetAsync took before reading the prefab, which
				// works because the bundle stays loaded until the next regularlyClearAssets. If
				// loading failed, the handler still runs, with null.
				minusAssetbundleRefCount(strPrefab);
				GameObject prefab = getAsset(strPrefab, true) as GameObject;
				GameObject obj = prefab == null ? null : Object.Instantiate(prefab);
				if (handler != null)
					handler(obj);
			});
		}

		public void Instantiate(string strPrefab, Vector3 pos, Quaternion rotation, InitiateHandler handler, string[] strArguments)
		{
			loadAssetAsync(strPrefab, (manual, task) => {
				// Same as the overload above, but the instance is placed at pos with rotation.
				minusAssetbundleRefCount(strPrefab);
				GameObject prefab = getAsset(strPrefab, true) as GameObject;
				GameObject obj = prefab == null ? null : Object.Instantiate(prefab, pos, rotation);
				if (handler != null)
					handler(obj);
			});
		}

		public void InstantiateForLua(string strPrefab, InitiateHandler handler)
		{
			Instantiate(strPrefab, handler, new string[0]);
		}

		/// <summary>Keeps the sounds under Resources/Sounds; the preload ends with a GeneralAssetLoadTask.</summary>
		public static void PreLoadCommonResources()
		{
			// Replaces the whole list; sound lookups below search only these clips.
			_listSounds = new List<AudioClip>(Resources.LoadAll<AudioClip>(SOUNDS_FOLDER));
			GeneralAssetLoadTask task = new GeneralAssetLoadTask();
			task.EventFinished += FinishedPreLoadCallback;
		}

		public static AudioClip GetSoundResource(string SoundName)
		{
			int id = GetSoundID(SoundName);
			// GetSoundID returns -1 when no clip matches, which gives null here.
			return id < 0 ? null : _listSounds[id];
		}

		public static int GetSoundID(string SoundName)
		{
			// Searches linearly on every call and returns the first clip with that exact name.
			return _listSounds.FindIndex(clip => clip.name == SoundName);
		}

		public static void FinishedPreLoadCallback(bool succeed, TaskBase tb)
		{
			_bPreLoadComplete = true;
		}

		public static bool IsPreLoadComplete()
		{
			return _bPreLoadComplete;
		}
	}
}
