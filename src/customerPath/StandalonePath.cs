/*
 * Builds local load paths and download URLs for assets according to the storage type reported for
 * each path. The constructor forms the version and cache base URLs, then calls the two loaders.
 * getLatestVersionPath picks a path form per type, and urlForWWW prefixes the cache URL for cache
 * assets.
 */
using System;
using sdk;
using System.IO;

namespace customerPath
{
    /// <summary>
    /// sourceVersion names the version folder that the URL builders insert after a base download
    /// URL.
    /// </summary>
    public class SAssetBundleData
    {
        public uint md5;
        public string sourceVersion;
        public string hash;
        public EAssetPathType eType;
    }

    public class StandalonePath : IPath
    {
  
        private string _strVersionDownloadUrl = string.Empty;
        private string _strCacheDownloadUrl = string.Empty;


        public StandalonePath()
        {
            // Both base URLs end with the program version and a slash, so later parts are appended
            // without adding a separator.
            _strVersionDownloadUrl = SDKManager.VersionDownloadUrl + ClientDefine.LOCAL_PROGRAM_VERSION + "/";
            _strCacheDownloadUrl = SDKManager.CacheDownloadUrl + ClientDefine.LOCAL_PROGRAM_VERSION + "/";
            LoadAssetsPathsInfo();
            LoadPersistentPathInfo();
        }
        /// <summary>
        /// For example, "ui/icon.png" gives "icon.png", and a path ending in "/" gives an empty
        /// name.
        /// </summary>
        private string GetNameFromPath(string path)
        {
            string[] parts = path.Split('/');
            if (parts.Length > 0)
            {
                return parts[parts.Length - 1];
            }
            return path;
        }

 
        private string PathCheck(string strAssetPath)
        {
            return strAssetPath.Replace("\\", "/");
        }

        public override string getLatestVersionPath(string strFilePath)
        {
            strFilePath = strFilePath.Replace("\\", "/");
            string strResPath = resourcesPath();
            if (strResPath != string.Empty)
                strResPath += "/";

            // GetDirectoryName can return backslash separators on Windows, so PathCheck below
            // normalizes the result again.
            string strDirectory = Path.GetDirectoryName(strFilePath);
            if (strDirectory != string.Empty)
                strDirectory += "/";

            strDirectory = PathCheck(strDirectory);

            string latestLoadPath = string.Empty;
            // The type lookup uses the lowercased path, but the returned paths keep the caller's
            // casing.
            EAssetPathType eType = getAssetPathType(strFilePath.ToLower());
            if (eType == EAssetPathType.eCache)
            {
                string fileName = Path.GetFileName(strFilePath);
                // The extension is kept here: with resources path "res", "ui/icon.png" gives
                // "res/ui/icon.png".
                latestLoadPath = strResPath + strDirectory + fileName;
            }
            else if (eType == EAssetPathType.ePersistent)
            {
                string sourceVersion = getAssetBundleConfig(strFilePath.ToLower()).sourceVersion;
                // Persistent assets return a full download URL at once, skipping the resources
                // prefix.
                return BetterString.Builder(_strVersionDownloadUrl, sourceVersion, "/", strFilePath);
            }
            else if (eType == EAssetPathType.eStreamingAssets)
            {
                latestLoadPath = streamingAssetsPathPlatform() + "/" + strFilePath;
            }
            else if (eType == EAssetPathType.eSDCard)
            {
                return persistentDataPath() + "/" + strFilePath;
            }
            else
            {
                // The extension is dropped: "ui/icon.png" becomes "res/ui/icon".
                string strFileName = Path.GetFileNameWithoutExtension(strFilePath);
                latestLoadPath = strResPath + strDirectory + strFileName;
            }

            return latestLoadPath;
        }

        public override string urlForWWW(string strFilePath, EAssetPathType eType)
        {
            string strDir = string.Empty;
            if (eType == EAssetPathType.eCache)
            {
                string sourceVersion = getAssetBundleConfig(strFilePath).sourceVersion;
				// An empty sourceVersion or the value "1000" falls back to the shared
				// cacheresources folder.
				if (string.IsNullOrEmpty(sourceVersion) || sourceVersion.Equals("1000"))
                {
					sourceVersion = "cacheresources";
                }
				
				strDir = BetterString.Builder(_strCacheDownloadUrl, sourceVersion, "/");
            }
            // For types other than cache, strDir stays empty and the path is returned alone (for
            // persistent it is already a full URL).
            string httpPath = getLatestVersionPath(strFilePath);
            // For cache assets this gives cache base, version folder, then the resources-relative
            // path, such as ".../cacheresources/res/ui/icon.png".
            return strDir + httpPath;
        }

        /// <summary>
        /// Only converts backslashes to forward slashes; no base URL is added.
        /// </summary>
        public override string urlWWWForHead(string strFilePath)
        {
            strFilePath = strFilePath.Replace("\\", "/");

            return strFilePath;
        }
    }
}
