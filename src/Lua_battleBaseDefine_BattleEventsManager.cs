/*
 * Gives Lua the three static calls of BattleEventsManager. RegisterEvent and RemoveEvent take an
 * event id and a Lua function converted to a BattleEventCallback. CallEvent takes an id, a
 * BattleEventArgs and a bool. Each reads its arguments from slot 1 onward and pushes only true.
 */
using System;
using SLua;
using LuaInterface;

/// <summary>
/// The battle's event bus for Lua: a Lua function registered for an event id (and removed again) hears its BattleEventArgs; CallEvent raises one.
/// </summary>
public class Lua_battleBaseDefine_BattleEventsManager : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int RegisterEvent_s(IntPtr l) {
        try {
            uint a1;
            // The id is read as a uint; checkType throws if slot 1 cannot be converted, and then
            // the registry is not touched.
            checkType(l, 1, out a1);
            EventManager.DelegateType.BattleEventCallback a2;
            // The operation code that checkDelegate returns is not used here: registration depends
            // only on the delegate it produces.
            LuaDelegation.checkDelegate(l, 2, out a2);
            battleBaseDefine.BattleEventsManager.RegisterEvent(a1, a2);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int RemoveEvent_s(IntPtr l) {
        try {
            uint a1;
            checkType(l, 1, out a1);
            EventManager.DelegateType.BattleEventCallback a2;
            LuaDelegation.checkDelegate(l, 2, out a2);
            battleBaseDefine.BattleEventsManager.RemoveEvent(a1, a2);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int CallEvent_s(IntPtr l) {
        try {
            uint a1;
            checkType(l, 1, out a1);
            BattleEventArgs a2;
            checkType(l, 2, out a2);
            bool a3;
            checkType(l, 3, out a3);
            battleBaseDefine.BattleEventsManager.CallEvent(a1, a2, a3);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    public static void reg(IntPtr l) {
        getTypeTable(l, "battleBaseDefine.BattleEventsManager");
        addMember(l, RegisterEvent_s);
        addMember(l, RemoveEvent_s);
        addMember(l, CallEvent_s);
        // No constructor is bound, and MonoBehaviour is named as the Lua base type.
        createTypeMetatable(l, null, typeof(battleBaseDefine.BattleEventsManager), typeof(UnityEngine.MonoBehaviour));
    }
}
