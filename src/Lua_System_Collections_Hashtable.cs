/*
 * Wraps System.Collections.Hashtable for Lua with the same push-true-then-result convention: the
 * constructor makes an empty table, Add stores a key and a value taken from slots 2 and 3, and
 * Count reads the size.
 */
using System;
using SLua;
using LuaInterface;

/// <summary>
/// System.Collections.Hashtable for Lua: made empty, filled with Add (a PlayerSpawnInfo's hashAttr and hashSkills).
/// </summary>
public class Lua_System_Collections_Hashtable : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l) {
        try {
            System.Collections.Hashtable o = new System.Collections.Hashtable();
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Add(IntPtr l) {
        try {
            System.Collections.Hashtable self = (System.Collections.Hashtable)checkSelf(l);
            object a1;
            checkType(l, 2, out a1);
            object a2;
            checkType(l, 3, out a2);
            // Hashtable.Add throws on a null key or on a key already present; the catch below
            // reports this through error, so adding the same key twice fails instead of
            // overwriting the old value.
            self.Add(a1, a2);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_Count(IntPtr l) {
        try {
            System.Collections.Hashtable self = (System.Collections.Hashtable)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.Count);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    public static void reg(IntPtr l) {
        getTypeTable(l, "System.Collections.Hashtable");
        addMember(l, Add);
        // Count is read-only from Lua because no setter is passed.
        addMember(l, "Count", get_Count, null, true);
        createTypeMetatable(l, constructor, typeof(System.Collections.Hashtable));
    }
}
