/*
 * Lets Lua call into the single PreloadCacheResources instance. All wrappers except SetPreloaded_s
 * fetch that instance from Utils.Singleton on each call rather than taking an object from the Lua
 * stack. Each then calls one method and pushes the success flag followed by any result. reg
 * registers the eight wrappers as statics and ties the table to the singleton base type.
 */
using System;
using SLua;
using LuaInterface;

/// <summary>
/// Exposes PreloadCacheResources to Lua. The class is a singleton, so every wrapper acts on
/// Utils.Singleton's instance: scripts call them on the class table with a colon. The events are not bound.
/// </summary>
public class Lua_PreloadCacheResources : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int IsPreloaded_s(IntPtr l) {
        try {
            // The instance is looked up on every call and not cached in the binding. No wrapper
            // here reads any stack slot, so arguments passed from Lua are ignored.
            PreloadCacheResources self = Utils.Singleton<PreloadCacheResources>.getInstance();
            var ret = self.IsPreloaded();
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// Takes no arguments and returns only the flag.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int StartPreload_s(IntPtr l) {
        try {
            PreloadCacheResources self = Utils.Singleton<PreloadCacheResources>.getInstance();
            self.StartPreload();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// Pause and Continue act on the same singleton; this binding keeps no record of which one was
    /// called last.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Pause_s(IntPtr l) {
        try {
            PreloadCacheResources self = Utils.Singleton<PreloadCacheResources>.getInstance();
            self.Pause();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Continue_s(IntPtr l) {
        try {
            PreloadCacheResources self = Utils.Singleton<PreloadCacheResources>.getInstance();
            self.Continue();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// var carries getProgress's declared type to pushValue, which selects the matching overload
    /// for the second return value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int getProgress_s(IntPtr l) {
        try {
            PreloadCacheResources self = Utils.Singleton<PreloadCacheResources>.getInstance();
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
            PreloadCacheResources self = Utils.Singleton<PreloadCacheResources>.getInstance();
            var ret = self.getLoadedCount();
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// The loading count comes back beside the flag, alongside the loaded count from
    /// getLoadedCount_s.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int getLoadingCount_s(IntPtr l) {
        try {
            PreloadCacheResources self = Utils.Singleton<PreloadCacheResources>.getInstance();
            var ret = self.getLoadingCount();
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// This is the one wrapper that skips the singleton lookup: SetPreloaded is called as a static
    /// on the class.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SetPreloaded_s(IntPtr l) {
        try {
            PreloadCacheResources.SetPreloaded();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// Every wrapper name ends in _s, so all eight are registered as statics on the class table.
    /// </summary>
    public static void reg(IntPtr l) {
        getTypeTable(l, "PreloadCacheResources");
        addMember(l, IsPreloaded_s);
        addMember(l, StartPreload_s);
        addMember(l, Pause_s);
        addMember(l, Continue_s);
        addMember(l, getProgress_s);
        addMember(l, getLoadedCount_s);
        addMember(l, getLoadingCount_s);
        addMember(l, SetPreloaded_s);
        // With no constructor passed, Lua cannot create an instance through this table. The
        // Utils.Singleton base is named as the parent type.
        createTypeMetatable(l, null, typeof(PreloadCacheResources), typeof(Utils.Singleton<PreloadCacheResources>));
    }
}
