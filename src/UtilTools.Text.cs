using System.Collections;
using System.Text;

/// <summary>Text, hashes and paths.</summary>
public partial class UtilTools
{
    /// <summary>The MD5 of a file's bytes as 32 lowercase hex digits ("" for no bytes).</summary>
    public static string GetFileMD5(byte[] buffer)
    {
        return TextUtils.MD5(buffer);
    }

    /// <summary>The MD5 of a string's UTF-8 bytes, the string taken as it is (TextUtils.MD5(string) lowercases it first).</summary>
    public static string GetStringMD5(string sDataIn)
    {
        return TextUtils.MD5(TextUtils.GetBytes(sDataIn));
    }

    /// <summary>Whether the bytes start with the "ZenvaLor" mark.</summary>
    public static bool FileHeadIsZenvaLor(byte[] bytes)
    {
        byte[] head = Encoding.ASCII.GetBytes("ZenvaLor");
        if (bytes == null || bytes.Length < head.Length)
            return false;
        for (int i = 0; i < head.Length; i++)
            if (bytes[i] != head[i])
                return false;
        return true;
    }

    /// <summary>Turns the two characters \n that texts in tables carry into line breaks.</summary>
    public static string Wrap(string needHaveTxt)
    {
        return needHaveTxt == null ? null : needHaveTxt.Replace("\\n", "\n");
    }

    /// <summary>The last length characters of the string (all of it when it is shorter).</summary>
    public static string ReverseSubstring(string str, int length)
    {
        return length >= str.Length ? str : str.Substring(str.Length - length);
    }

    /// <summary>A Hashtable from key, value, key, value... as scripts pass them.</summary>
    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable(args.Length / 2);
        for (int i = 0; i + 1 < args.Length; i += 2)
            table[args[i]] = args[i + 1];
        return table;
    }

    /// <summary>An asset path with forward slashes.</summary>
    public static string PathCheck(string sAssetPath)
    {
        return sAssetPath.Replace('\\', '/');
    }

    /// <summary>A prefab's asset path, ".prefab" added when missing.</summary>
    public static string PrefabPathCheck(string path)
    {
        path = PathCheck(path);
        return path.EndsWith(".prefab") ? path : path + ".prefab";
    }

    /// <summary>A picture's asset path, ".png" added when missing.</summary>
    public static string PngPathCheck(string path)
    {
        path = PathCheck(path);
        return path.EndsWith(".png") ? path : path + ".png";
    }
}
