/*
 * Bridges Lua scripts to the shared Battle3DManager. Each wrapper reads its arguments from the Lua
 * stack with checkType and calls the manager method of the same name. It then pushes true and,
 * where there is one, the method's result, so Lua always gets the success flag as its first value.
 * Exceptions thrown inside a wrapper become a Lua error through error(l, e). The wrappers impose
 * no call order on Init3DBattle, the Step methods or QuitBattle; any sequencing is left to
 * Battle3DManager. reg publishes every wrapper and the SkillFormula getter on one Lua type table.
 */
using System;
using SLua;
using LuaInterface;

/// <summary>
/// Exposes Battle3DManager to Lua. The class is a singleton, so every wrapper acts on
/// Utils.Singleton's instance and is static: scripts call them on the class table with a colon, and
/// arguments start at slot 2.
/// </summary>
public class Lua_Battle3DManager : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Init3DBattle_s(IntPtr l) {
        try {
            Battle3DManager self = Utils.Singleton<Battle3DManager>.getInstance();
            int a1;
            // Init3DBattle takes an int followed by a string, so the Lua call looks like
            // Battle3DManager:Init3DBattle(number, string).
            checkType(l, 2, out a1);
            string a2;
            checkType(l, 3, out a2);
            self.Init3DBattle(a1, a2);
            // Returning 1 tells Lua that the success flag is the only result, because Init3DBattle
            // has nothing to give back.
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            // error pushes the failure onto the stack, and its return value becomes this wrapper's
            // result count.
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int addPlayer_s(IntPtr l) {
        try {
            Battle3DManager self = Utils.Singleton<Battle3DManager>.getInstance();
            PlayerSpawnInfo a1;
            // PlayerSpawnInfo is read straight from slot 2, so scripts must pass a value that
            // checkType accepts as that type.
            checkType(l, 2, out a1);
            self.addPlayer(a1);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Step1_StartPreload_s(IntPtr l) {
        try {
            Battle3DManager self = Utils.Singleton<Battle3DManager>.getInstance();
            self.Step1_StartPreload();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Step2_CreatPlayers_s(IntPtr l) {
        try {
            Battle3DManager self = Utils.Singleton<Battle3DManager>.getInstance();
            self.Step2_CreatPlayers();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Step3_StartBattleAI_s(IntPtr l) {
        try {
            Battle3DManager self = Utils.Singleton<Battle3DManager>.getInstance();
            self.Step3_StartBattleAI();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int FireSkill_s(IntPtr l) {
        try {
            Battle3DManager self = Utils.Singleton<Battle3DManager>.getInstance();
            int a1;
            checkType(l, 2, out a1);
            // Its result is captured so it can be pushed after the flag.
            var ret = self.FireSkill(a1);
            pushValue(l, true);
            pushValue(l, ret);
            // Two results: Lua receives true first, then FireSkill's return value.
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int CameraShake_s(IntPtr l) {
        try {
            Battle3DManager self = Utils.Singleton<Battle3DManager>.getInstance();
            UnityEngine.Vector3 a1;
            // The Vector3 comes from slot 2 and the float from slot 3, so the argument order in
            // Lua must match.
            checkType(l, 2, out a1);
            float a2;
            checkType(l, 3, out a2);
            self.CameraShake(a1, a2);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int RunToNextWavePos_s(IntPtr l) {
        try {
            Battle3DManager self = Utils.Singleton<Battle3DManager>.getInstance();
            self.RunToNextWavePos();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int switchSkillFormula_s(IntPtr l) {
        try {
            Battle3DManager self = Utils.Singleton<Battle3DManager>.getInstance();
            int a1;
            checkType(l, 2, out a1);
            // The int is passed through unchanged; what counts as a valid formula index is decided
            // by Battle3DManager.
            self.switchSkillFormula(a1);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int QuitBattle_s(IntPtr l) {
        try {
            Battle3DManager self = Utils.Singleton<Battle3DManager>.getInstance();
            self.QuitBattle();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_SkillFormula(IntPtr l) {
        try {
            Battle3DManager self = Utils.Singleton<Battle3DManager>.getInstance();
            pushValue(l, true);
            // The getter follows the same pattern, pushing the flag first and then the property
            // value, for a count of 2.
            pushValue(l, self.SkillFormula);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    public static void reg(IntPtr l) {
        // getTypeTable opens the table named Battle3DManager; the addMember calls fill it and
        // createTypeMetatable closes it, so that call stays last.
        getTypeTable(l, "Battle3DManager");
        addMember(l, Init3DBattle_s);
        addMember(l, addPlayer_s);
        addMember(l, Step1_StartPreload_s);
        addMember(l, Step2_CreatPlayers_s);
        addMember(l, Step3_StartBattleAI_s);
        addMember(l, FireSkill_s);
        addMember(l, CameraShake_s);
        addMember(l, RunToNextWavePos_s);
        addMember(l, switchSkillFormula_s);
        addMember(l, QuitBattle_s);
        // The null setter makes SkillFormula read-only from Lua, and false registers it on the
        // class table rather than on instances, matching the singleton getter.
        addMember(l, "SkillFormula", get_SkillFormula, null, false);
        // No constructor function is given, so Lua cannot create managers;
        // Utils.Singleton<Battle3DManager> is passed as the parent type.
        createTypeMetatable(l, null, typeof(Battle3DManager), typeof(Utils.Singleton<Battle3DManager>));
    }
}
