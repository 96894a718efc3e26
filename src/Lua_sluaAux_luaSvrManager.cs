/*
 * Binds the sluaAux.luaSvrManager singleton for Lua. Each wrapper fetches the instance from
 * Utils.Singleton on every call, converts any arguments, forwards the call or field access, and
 * pushes true followed by a result when there is one. startLua takes no arguments,
 * loadSkillLuaFile takes two strings, getLuaModuleData takes one, and luaSvr can be read and
 * replaced.
 */
using System;
using SLua;
using LuaInterface;

/// <summary>
/// Exposes sluaAux.luaSvrManager to Lua. The class is a singleton, so every wrapper acts on
/// Utils.Singleton's instance and is static: scripts call them on the class table with a colon, and
/// arguments start at slot 2.
/// </summary>
public class Lua_sluaAux_luaSvrManager : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int startLua_s(IntPtr l) {
        try {
            sluaAux.luaSvrManager self = Utils.Singleton<sluaAux.luaSvrManager>.getInstance();
            // startLua reads nothing from the stack, so whatever slot 1 holds does not matter
            // here.
            self.startLua();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int loadSkillLuaFile_s(IntPtr l) {
        try {
            sluaAux.luaSvrManager self = Utils.Singleton<sluaAux.luaSvrManager>.getInstance();
            string a1;
            // Both strings are checked before the call; if either slot cannot be converted,
            // loadSkillLuaFile is not run.
            checkType(l, 2, out a1);
            string a2;
            checkType(l, 3, out a2);
            var ret = self.loadSkillLuaFile(a1, a2);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int getLuaModuleData_s(IntPtr l) {
        try {
            sluaAux.luaSvrManager self = Utils.Singleton<sluaAux.luaSvrManager>.getInstance();
            string a1;
            checkType(l, 2, out a1);
            var ret = self.getLuaModuleData(a1);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_luaSvr(IntPtr l) {
        try {
            sluaAux.luaSvrManager self = Utils.Singleton<sluaAux.luaSvrManager>.getInstance();
            pushValue(l, true);
            pushValue(l, self.luaSvr);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_luaSvr(IntPtr l) {
        try {
            sluaAux.luaSvrManager self = Utils.Singleton<sluaAux.luaSvrManager>.getInstance();
            SLua.LuaSvr v;
            // The new LuaSvr comes from slot 2 and replaces the singleton's field outright, so
            // later reads through get_luaSvr return it.
            checkType(l, 2, out v);
            self.luaSvr = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    public static void reg(IntPtr l) {
        getTypeTable(l, "sluaAux.luaSvrManager");
        addMember(l, startLua_s);
        addMember(l, loadSkillLuaFile_s);
        addMember(l, getLuaModuleData_s);
        // luaSvr has both a getter and a setter, and false marks it static, which matches wrappers
        // that never read self.
        addMember(l, "luaSvr", get_luaSvr, set_luaSvr, false);
        createTypeMetatable(l, null, typeof(sluaAux.luaSvrManager), typeof(Utils.Singleton<sluaAux.luaSvrManager>));
    }
}
