// Stand-in for SLua's LuaInterface namespace (the C calling convention the bindings use), on KeraLua's Lua 5.4.
using System;
using KeraLua;

namespace LuaInterface
{
    public delegate int LuaCSFunction(IntPtr luaState);

    /// <summary>Marks a callback handed to native Lua; on .NET it only documents the delegate type.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type t) { }
    }

    /// <summary>The raw Lua stack calls the bindings make.</summary>
    public class LuaDLL
    {
        public static int lua_gettop(IntPtr l) { return Lua.FromIntPtr(l).GetTop(); }
        public static void lua_settop(IntPtr l, int top) { Lua.FromIntPtr(l).SetTop(top); }
        public static void lua_pop(IntPtr l, int n) { Lua.FromIntPtr(l).Pop(n); }
        public static bool lua_isnil(IntPtr l, int p) { return Lua.FromIntPtr(l).IsNil(p); }
        public static int lua_isuserdata(IntPtr l, int p) { return Lua.FromIntPtr(l).IsUserData(p) ? 1 : 0; }
        public static void lua_pushstring(IntPtr l, string s) { Lua.FromIntPtr(l).PushString(s); }
    }
}
