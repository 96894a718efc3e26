/*
 * Exposes two static members of System.String to Lua; no constructor is registered, so Lua cannot
 * create strings through this table.
 */
using System;
using SLua;
using LuaInterface;

/// <summary>
/// System.String for Lua: Empty and IsNullOrEmpty.
/// </summary>
public class Lua_System_String : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int IsNullOrEmpty_s(IntPtr l) {
        try {
            string a1;
            checkType(l, 1, out a1);
            // IsNullOrEmpty is true both for null and for a zero-length string.
            var ret = string.IsNullOrEmpty(a1);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_Empty(IntPtr l) {
        try {
            pushValue(l, true);
            pushValue(l, string.Empty);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    public static void reg(IntPtr l) {
        getTypeTable(l, "System.String");
        addMember(l, IsNullOrEmpty_s);
        // false registers Empty as a static property, read on the class table, with no setter.
        addMember(l, "Empty", get_Empty, null, false);
        createTypeMetatable(l, null, typeof(string));
    }
}
