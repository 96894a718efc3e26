/*
 * Lets Lua scripts call three static UIManager methods and construct a UIManager. Each wrapper
 * converts its stack arguments in order, makes the call, and pushes true plus the result when
 * there is one. A conversion or call that throws goes to error instead.
 */
using System;
using SLua;
using LuaInterface;

/// <summary>
/// Exposes UI.Controller.UIManager's static calls into the Lua UI. They are true statics: arguments start at slot 1.
/// </summary>
public class Lua_UI_Controller_UIManager : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l) {
        try {
            // The constructor reads no arguments from Lua.
            UI.Controller.UIManager o = new UI.Controller.UIManager();
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int CallLuaFuncParam_s(IntPtr l) {
        try {
            string a1;
            // Arguments are converted one at a time; if any slot has the wrong type, checkType
            // throws before CallLuaFuncParam runs, so no call is made.
            checkType(l, 1, out a1);
            string a2;
            checkType(l, 2, out a2);
            int a3;
            checkType(l, 3, out a3);
            UI.Controller.UIManager.CallLuaFuncParam(a1, a2, a3);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int CallLuaFuncCall_s(IntPtr l) {
        try {
            string a1;
            checkType(l, 1, out a1);
            UnityEngine.GameObject a2;
            checkType(l, 2, out a2);
            UI.Controller.UIManager.CallLuaFuncCall(a1, a2);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int IsWinShow_s(IntPtr l) {
        try {
            string a1;
            checkType(l, 1, out a1);
            // IsWinShow's answer is pushed after the success flag, giving two values.
            bool ret = UI.Controller.UIManager.IsWinShow(a1);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    public static void reg(IntPtr l) {
        getTypeTable(l, "UI.Controller.UIManager");
        addMember(l, CallLuaFuncParam_s);
        addMember(l, CallLuaFuncCall_s);
        addMember(l, IsWinShow_s);
        // The constructor is registered, so Lua can create instances even though every bound
        // method is static.
        createTypeMetatable(l, constructor, typeof(UI.Controller.UIManager));
    }
}
