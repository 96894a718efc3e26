/*
 * Binds six operations of the UnpackResources singleton for Lua. No wrapper reads self or an
 * argument from the stack. Each one fetches the instance from Utils.Singleton at call time, so all
 * calls from Lua act on whatever instance getInstance returns. IsUnpacked, getProgress,
 * getLoadedCount and getLoadingCount push true and their result; SetUnpacked and StartUnpack push
 * only true.
 */
using System;
using SLua;
using LuaInterface;

/// <summary>
/// Exposes UnpackResources to Lua. The class is a singleton, so every wrapper acts on
/// Utils.Singleton's instance: scripts call them on the class table with a colon. The events are not bound.
/// </summary>
public class Lua_UnpackResources : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int IsUnpacked_s(IntPtr l) {
        try {
            // The instance is looked up inside each call, so this class keeps nothing between
            // calls.
            UnpackResources self = Utils.Singleton<UnpackResources>.getInstance();
            var ret = self.IsUnpacked();
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SetUnpacked_s(IntPtr l) {
        try {
            UnpackResources self = Utils.Singleton<UnpackResources>.getInstance();
            // SetUnpacked and StartUnpack give no value back, so only the success flag is pushed
            // and the count returned is 1.
            self.SetUnpacked();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int StartUnpack_s(IntPtr l) {
        try {
            UnpackResources self = Utils.Singleton<UnpackResources>.getInstance();
            self.StartUnpack();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int getProgress_s(IntPtr l) {
        try {
            UnpackResources self = Utils.Singleton<UnpackResources>.getInstance();
            // Progress and the two counts are pushed exactly as the singleton returns them; this
            // class does no arithmetic on them.
            var ret = self.getProgress();
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int getLoadedCount_s(IntPtr l) {
        try {
            UnpackResources self = Utils.Singleton<UnpackResources>.getInstance();
            var ret = self.getLoadedCount();
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int getLoadingCount_s(IntPtr l) {
        try {
            UnpackResources self = Utils.Singleton<UnpackResources>.getInstance();
            var ret = self.getLoadingCount();
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    public static void reg(IntPtr l) {
        getTypeTable(l, "UnpackResources");
        addMember(l, IsUnpacked_s);
        addMember(l, SetUnpacked_s);
        addMember(l, StartUnpack_s);
        addMember(l, getProgress_s);
        addMember(l, getLoadedCount_s);
        addMember(l, getLoadingCount_s);
        // No constructor is registered, so Lua cannot create another UnpackResources;
        // Utils.Singleton<UnpackResources> is given as the base type for Lua.
        createTypeMetatable(l, null, typeof(UnpackResources), typeof(Utils.Singleton<UnpackResources>));
    }
}
