/*
 * Value records for a file's path, hash and MD5, and for a version string with a size.
 */
namespace version
{
    public struct FileMD5Node
    {
        public string _path;
        public string _hash;
        public string _md5;
    }

    public struct VersionNode
    {
        public string _strVersion;
        public float _fSize;
    }
}
