/*
 * Binds player.Model for Lua: a constructor that takes a model id, five instance methods, a static
 * IsExist check and the read-only ModelRootObj. Instance wrappers take self from slot 1 through
 * checkSelf and take their arguments from slot 2 onward. After the call each wrapper pushes true,
 * plus a value for the two members that return one.
 */
using System;
using SLua;
using LuaInterface;

/// <summary>
/// A fighter's model for Lua: made by its id, shown, sized, animated (an id and a wrap mode), idle and destroyed.
/// </summary>
public class Lua_player_Model : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l) {
        try {
            string a1;
            // The id is read from slot 2 because slot 1 holds the class table when the constructor
            // is invoked by calling that table.
            checkType(l, 2, out a1);
            player.Model o = new player.Model(a1);
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int createModel(IntPtr l) {
        try {
            // checkSelf throws if slot 1 is not a player.Model, for example when a script uses a
            // dot instead of a colon, and the error is reported instead.
            player.Model self = (player.Model)checkSelf(l);
            self.createModel();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int setScale(IntPtr l) {
        try {
            player.Model self = (player.Model)checkSelf(l);
            float a1;
            checkType(l, 2, out a1);
            self.setScale(a1);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int playAnimation(IntPtr l) {
        try {
            player.Model self = (player.Model)checkSelf(l);
            int a1;
            checkType(l, 2, out a1);
            UnityEngine.WrapMode a2;
            // checkEnum turns the number in slot 3 into a UnityEngine.WrapMode; the animation
            // itself is chosen by the int in slot 2.
            checkEnum(l, 3, out a2);
            self.playAnimation(a1, a2);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int idle(IntPtr l) {
        try {
            player.Model self = (player.Model)checkSelf(l);
            self.idle();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int destroy(IntPtr l) {
        try {
            player.Model self = (player.Model)checkSelf(l);
            self.destroy();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int IsExist_s(IntPtr l) {
        try {
            string a1;
            checkType(l, 1, out a1);
            // IsExist is static and reads its id from slot 1, so unlike the constructor it is
            // called with a dot on player.Model.
            var ret = player.Model.IsExist(a1);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_ModelRootObj(IntPtr l) {
        try {
            player.Model self = (player.Model)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.ModelRootObj);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    public static void reg(IntPtr l) {
        getTypeTable(l, "player.Model");
        addMember(l, createModel);
        addMember(l, setScale);
        addMember(l, playAnimation);
        addMember(l, idle);
        addMember(l, destroy);
        addMember(l, IsExist_s);
        // ModelRootObj gets a getter and no setter, and is registered as an instance property.
        addMember(l, "ModelRootObj", get_ModelRootObj, null, true);
        // The constructor wrapper is passed here, which lets Lua create models by calling the
        // player.Model table.
        createTypeMetatable(l, constructor, typeof(player.Model));
    }
}
