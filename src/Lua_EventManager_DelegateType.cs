/*
 * Lets Lua create an EventManager.DelegateType through the registered constructor. No members are
 * added for it.
 */
using System;
using SLua;
using LuaInterface;

/// <summary>Exposes EventManager.DelegateType, the holder of the event delegate types, to Lua.</summary>
public class Lua_EventManager_DelegateType : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l) {
        try {
            EventManager.DelegateType o = new EventManager.DelegateType();
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    public static void reg(IntPtr l) {
        getTypeTable(l, "EventManager.DelegateType");
        createTypeMetatable(l, constructor, typeof(EventManager.DelegateType));
    }
}
