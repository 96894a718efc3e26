/*
 * Gives Lua a Dictionary<int, string> that it can create empty, add entries to and count, under
 * the table name System.Collections.Generic.Dictionary_int_string. Add reads self from slot 1, the
 * key from slot 2 and the value from slot 3, and returns only the success flag.
 */
using System;
using SLua;
using LuaInterface;

/// <summary>
/// Dictionary&lt;int, string&gt; for Lua: made empty, filled with Add.
/// </summary>
public class Lua_System_Collections_Generic_Dictionary_2_int_string : LuaObject
{
    /// <summary>
    /// The new dictionary starts empty and is pushed after the success flag.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l) {
        try {
            System.Collections.Generic.Dictionary<int, string> o = new System.Collections.Generic.Dictionary<int, string>();
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// Dictionary.Add throws when the key is already present, so adding key 3 twice returns a Lua
    /// error on the second call and the first value stays in place.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Add(IntPtr l) {
        try {
            System.Collections.Generic.Dictionary<int, string> self = (System.Collections.Generic.Dictionary<int, string>)checkSelf(l);
            int a1;
            checkType(l, 2, out a1);
            string a2;
            checkType(l, 3, out a2);
            self.Add(a1, a2);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// Pushes the current number of entries as the second value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_Count(IntPtr l) {
        try {
            System.Collections.Generic.Dictionary<int, string> self = (System.Collections.Generic.Dictionary<int, string>)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.Count);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// Count gets a getter and a null setter, so Lua can read it but not assign it.
    /// </summary>
    public static void reg(IntPtr l) {
        getTypeTable(l, "System.Collections.Generic.Dictionary_int_string");
        addMember(l, Add);
        addMember(l, "Count", get_Count, null, true);
        createTypeMetatable(l, constructor, typeof(System.Collections.Generic.Dictionary<int, string>));
    }
}
