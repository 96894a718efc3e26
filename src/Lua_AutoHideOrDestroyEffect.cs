/*
 * Registers two read-write properties, _eType and _fDuration, on the Lua type table of
 * AutoHideOrDestroyEffect. Each getter pushes true and then the value. Each setter reads the new
 * value from stack slot 2, stores it on the component and pushes true.
 */
using System;
using SLua;
using LuaInterface;

/// <summary>
/// An effect that ends itself, for Lua: whether it hides or is destroyed, and after how long.
/// </summary>
public class Lua_AutoHideOrDestroyEffect : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get__eType(IntPtr l) {
        try {
            AutoHideOrDestroyEffect self = (AutoHideOrDestroyEffect)checkSelf(l);
            pushValue(l, true);
            // The enum goes to Lua as its number: 0 for eAutoHide, 1 for eAutoDestroy.
            pushEnum(l, (int)self._eType);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set__eType(IntPtr l) {
        try {
            AutoHideOrDestroyEffect self = (AutoHideOrDestroyEffect)checkSelf(l);
            AutoHideOrDestroyEffect.EType v;
            checkEnum(l, 2, out v);
            self._eType = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get__fDuration(IntPtr l) {
        try {
            AutoHideOrDestroyEffect self = (AutoHideOrDestroyEffect)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self._fDuration);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set__fDuration(IntPtr l) {
        try {
            AutoHideOrDestroyEffect self = (AutoHideOrDestroyEffect)checkSelf(l);
            float v;
            checkType(l, 2, out v);
            // The component compares the elapsed time with this field every Update, so a new
            // duration counts against the time already passed; lowering it below that ends the
            // effect on the next frame.
            self._fDuration = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    public static void reg(IntPtr l) {
        getTypeTable(l, "AutoHideOrDestroyEffect");
        addMember(l, "_eType", get__eType, set__eType, true);
        addMember(l, "_fDuration", get__fDuration, set__fDuration, true);
        // Declares MonoBehaviour as the parent type, after both members are added to the open
        // table.
        createTypeMetatable(l, null, typeof(AutoHideOrDestroyEffect), typeof(UnityEngine.MonoBehaviour));
    }
}
