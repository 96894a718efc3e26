/*
 * Wraps List<int> for Lua under the name System.Collections.Generic.List_int: reg builds the type
 * table, and each wrapper reads self and arguments from the Lua stack, calls the list, and pushes
 * true followed by any result, returning how many values it pushed.
 */
using System;
using SLua;
using LuaInterface;

/// <summary>
/// List&lt;int&gt; for Lua: made empty, filled with Add.
/// </summary>
public class Lua_System_Collections_Generic_List_1_int : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l) {
        try {
            // No constructor arguments are read, so anything passed from Lua is ignored and the
            // list always starts empty.
            System.Collections.Generic.List<int> o = new System.Collections.Generic.List<int>();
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
            System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
            int a1;
            // checkType throws when slot 2 cannot become an int; the catch reports it through
            // error and the list is left unchanged.
            checkType(l, 2, out a1);
            self.Add(a1);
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
            System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.Count);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    public static void reg(IntPtr l) {
        getTypeTable(l, "System.Collections.Generic.List_int");
        addMember(l, Add);
        // Count gets a getter and no setter, and true registers it as an instance member.
        addMember(l, "Count", get_Count, null, true);
        createTypeMetatable(l, constructor, typeof(System.Collections.Generic.List<int>));
    }
}
