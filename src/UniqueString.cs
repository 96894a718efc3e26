/*
 * Interns strings either in a clearable dictionary pool or in the runtime's permanent intern pool;
 * lookups check the runtime pool first, then the dictionary, and Intern returns any existing
 * instance before adding a new one.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using UnityEngine;

/// <summary>
/// CN: 字符串缓存工具。
/// Note: Unity里的大量创建（非驻留）字符串确实会导致Profile的效果非常严重，
///       为了解决这个问题，自行管理字符串的驻留策略是一个办法，
///       具体的说，那些创建后生命周期长的，使用频率高的，可以反复使用的字符串可以被“驻留”
///       以此可以极大的优化性能，需要注意，只有在确定没有其他引用这些字符串时才可以调用Clear，否则会导致bug。
/// </summary>
public class UniqueString
{
    private static Dictionary<string, string> m_strings = new Dictionary<string, string>();
    public static string Intern(string str, bool removable = true)
    {
        string interned = IsInterned(str);
        if (interned != null)
        {
            return interned;
        }

        // Strings pooled here can be dropped by Clear, while the runtime pool can never be
        // emptied.
        if (removable)
        {
            // 将字符驻留在自定义的驻留池中
            m_strings.Add(str, str);
            return str;
        }
        else
        {
            // CN: 使用系统自带的驻留管理，请注意，一旦驻留就永久不会回收
            return String.Intern(str);
        }
    }

    // 查找是否已经被驻留 最好使用的时候都通过 IsInterned(str)判断一下
    public static string IsInterned(string str)
    {
        string interned = string.IsInterned(str);
        if (interned != null)
        {
            return interned;
        }

        // 查询是否有定义的驻留
        if (m_strings.TryGetValue(str, out interned))
        {
            return interned;
        }

        return null;
    }

    // 清理所有驻留 该方法只能将全局引用清除，但是已经定义的变量会持有该string的引用
    public static void Clear()
    {
        m_strings.Clear();
    }
}
