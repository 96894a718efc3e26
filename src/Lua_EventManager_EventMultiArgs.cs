/*
 * The constructor, AddArg and GetArg wrappers all push true before any result and pass exceptions
 * to error(l,e). reg adds the two methods as members before it registers the constructor with the
 * metatable.
 */
using System;
using SLua;
using LuaInterface;

/// <summary>Exposes EventManager.EventMultiArgs to Lua: scripts build an event's arguments and read them by name.</summary>
public class Lua_EventManager_EventMultiArgs : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l) {
        try {
            EventManager.EventMultiArgs o = new EventManager.EventMultiArgs();
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int AddArg(IntPtr l) {
        try {
            EventManager.EventMultiArgs self = (EventManager.EventMultiArgs)checkSelf(l);
            string a1;
            checkType(l, 2, out a1);
            object a2;
            checkType(l, 3, out a2);
            self.AddArg(a1, a2);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetArg(IntPtr l) {
        try {
            EventManager.EventMultiArgs self = (EventManager.EventMultiArgs)checkSelf(l);
            string a1;
            checkType(l, 2, out a1);
            object ret = self.GetArg(a1);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    public static void reg(IntPtr l) {
        getTypeTable(l, "EventManager.EventMultiArgs");
        addMember(l, AddArg);
        addMember(l, GetArg);
        createTypeMetatable(l, constructor, typeof(EventManager.EventMultiArgs));
    }
}
