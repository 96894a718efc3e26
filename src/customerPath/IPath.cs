using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace customerPath
{
	/// <summary>
	/// Where assets are. The asset list (bundle name, location type, md5, hash, source version; one bundle a line) is
	/// read from StreamingAssets/assetslist.txt, then from the same file under persistentDataPath, whose lines name
	/// bundles updated since the build. A path not in the list is a Resources asset.
	/// </summary>
	public abstract class IPath
	{
		public const string ASSETS_LIST_FILE = "assetslist.txt";

		protected Dictionary<string, SAssetBundleData> _dicAssetsList = new Dictionary<string, SAssetBundleData>();

		public void LoadAssetsPathsInfo()
		{
			readAssetsList(streamingAssetsPathPlatform() + "/" + ASSETS_LIST_FILE);
		}

		public void LoadPersistentPathInfo()
		{
			string strFile = persistentDataPath() + "/" + ASSETS_LIST_FILE;
			if (File.Exists(strFile))
				readAssetsList(strFile);
		}

		private void readAssetsList(string strFile)
		{
			foreach (string line in File.ReadAllLines(strFile))
			{
				string[] cols = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
				if (cols.Length < 4 || cols[0].StartsWith("#"))
					continue;

				SAssetBundleData data = new SAssetBundleData();
				data.eType = (EAssetPathType)Enum.Parse(typeof(EAssetPathType), cols[1]);
				data.md5 = uint.Parse(cols[2]);
				data.hash = cols[3];
				data.sourceVersion = cols.Length > 4 ? cols[4] : string.Empty;
				_dicAssetsList[cols[0].ToLower()] = data;
			}
		}

		public Dictionary<string, SAssetBundleData>.Enumerator getAssetsListEnumerator()
		{
			return _dicAssetsList.GetEnumerator();
		}

		public EAssetPathType getAssetPathType(string strFilePath)
		{
			SAssetBundleData data;
			return _dicAssetsList.TryGetValue(strFilePath, out data) ? data.eType : EAssetPathType.eResources;
		}

		public SAssetBundleData getAssetBundleConfig(string strFilePath)
		{
			SAssetBundleData data;
			_dicAssetsList.TryGetValue(strFilePath, out data);
			return data;
		}

		/// <summary>The prefix of Resources load paths: none.</summary>
		public string resourcesPath()
		{
			return string.Empty;
		}

		public string streamingAssetsPathPlatform()
		{
			return Application.streamingAssetsPath;
		}

		public string persistentDataPath()
		{
			return Application.persistentDataPath;
		}

		public abstract string getLatestVersionPath(string strFilePath);
		public abstract string urlForWWW(string strFilePath, EAssetPathType eType);
		public abstract string urlWWWForHead(string strFilePath);
	}
}
