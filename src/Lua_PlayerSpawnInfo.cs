/*
 * Lua binding for PlayerSpawnInfo on SLua, used to fill a plain data object from script. An
 * instance comes either from the registered constructor or from the static New. After that, every
 * field is reached through a getter and a setter. The getter pushes the success flag and the
 * field's current value; the setter reads slot 2 as the field's type and stores it as is. reg
 * lists the eleven fields as instance properties and gives the type no parent.
 */
using System;
using SLua;
using LuaInterface;

/// <summary>
/// What Lua fills for Battle3DManager:addPlayer: a unit's camp, hero, model, place and its attribute and skill tables.
/// </summary>
public class Lua_PlayerSpawnInfo : LuaObject
{
    /// <summary>
    /// Runs when a script calls the class table. It reads no arguments, builds the object with the
    /// parameterless constructor and returns the flag and the instance.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l) {
        try {
            PlayerSpawnInfo o = new PlayerSpawnInfo();
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// Registered as New on the class table; here the object comes from PlayerSpawnInfo.New instead
    /// of the parameterless constructor used above.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int New_s(IntPtr l) {
        try {
            var ret = PlayerSpawnInfo.New();
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// The instance is the object in slot 1; the int field follows the flag as the second return
    /// value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_wave(IntPtr l) {
        try {
            PlayerSpawnInfo self = (PlayerSpawnInfo)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.wave);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// Stores the int from slot 2 as is. No range check happens here, so zero or negative numbers
    /// go through.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_wave(IntPtr l) {
        try {
            PlayerSpawnInfo self = (PlayerSpawnInfo)checkSelf(l);
            int v;
            checkType(l, 2, out v);
            self.wave = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// Same shape as get_wave: flag first, then camp.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_camp(IntPtr l) {
        try {
            PlayerSpawnInfo self = (PlayerSpawnInfo)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.camp);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// camp takes any int checkType yields from slot 2; this wrapper applies no rule on which
    /// values are allowed.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_camp(IntPtr l) {
        try {
            PlayerSpawnInfo self = (PlayerSpawnInfo)checkSelf(l);
            int v;
            checkType(l, 2, out v);
            self.camp = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_heroType(IntPtr l) {
        try {
            PlayerSpawnInfo self = (PlayerSpawnInfo)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.heroType);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// heroType is written as read, with nothing checked against the other fields.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_heroType(IntPtr l) {
        try {
            PlayerSpawnInfo self = (PlayerSpawnInfo)checkSelf(l);
            int v;
            checkType(l, 2, out v);
            self.heroType = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_idEntity(IntPtr l) {
        try {
            PlayerSpawnInfo self = (PlayerSpawnInfo)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.idEntity);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// idEntity is written directly; the binding does not check for duplicate ids across instances.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_idEntity(IntPtr l) {
        try {
            PlayerSpawnInfo self = (PlayerSpawnInfo)checkSelf(l);
            int v;
            checkType(l, 2, out v);
            self.idEntity = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_idModel(IntPtr l) {
        try {
            PlayerSpawnInfo self = (PlayerSpawnInfo)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.idModel);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// idModel follows the same pattern: an int from slot 2 stored without checks.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_idModel(IntPtr l) {
        try {
            PlayerSpawnInfo self = (PlayerSpawnInfo)checkSelf(l);
            int v;
            checkType(l, 2, out v);
            self.idModel = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_scale(IntPtr l) {
        try {
            PlayerSpawnInfo self = (PlayerSpawnInfo)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.scale);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// scale is a float, so a Lua number is narrowed to single precision before it is stored. Zero
    /// and negative values are not rejected.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_scale(IntPtr l) {
        try {
            PlayerSpawnInfo self = (PlayerSpawnInfo)checkSelf(l);
            float v;
            checkType(l, 2, out v);
            self.scale = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// Vector3 is a struct, so the value pushed is a copy. Changing it in Lua leaves v3Pos as it
    /// was until set_v3Pos assigns it back.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_v3Pos(IntPtr l) {
        try {
            PlayerSpawnInfo self = (PlayerSpawnInfo)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.v3Pos);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// All three components are replaced together. To move along one axis, read the vector, change
    /// it and assign the whole vector again.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_v3Pos(IntPtr l) {
        try {
            PlayerSpawnInfo self = (PlayerSpawnInfo)checkSelf(l);
            UnityEngine.Vector3 v;
            checkType(l, 2, out v);
            self.v3Pos = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// v3Pos2 is a second, separate Vector3 and is pushed as a copy, like v3Pos.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_v3Pos2(IntPtr l) {
        try {
            PlayerSpawnInfo self = (PlayerSpawnInfo)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.v3Pos2);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_v3Pos2(IntPtr l) {
        try {
            PlayerSpawnInfo self = (PlayerSpawnInfo)checkSelf(l);
            UnityEngine.Vector3 v;
            checkType(l, 2, out v);
            self.v3Pos2 = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_v3Dir(IntPtr l) {
        try {
            PlayerSpawnInfo self = (PlayerSpawnInfo)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.v3Dir);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// The direction is stored exactly as read; no normalisation happens in this wrapper.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_v3Dir(IntPtr l) {
        try {
            PlayerSpawnInfo self = (PlayerSpawnInfo)checkSelf(l);
            UnityEngine.Vector3 v;
            checkType(l, 2, out v);
            self.v3Dir = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// Pushes whatever hashAttr holds after the flag; the binding does not look at its entries.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_hashAttr(IntPtr l) {
        try {
            PlayerSpawnInfo self = (PlayerSpawnInfo)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.hashAttr);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// The Hashtable from slot 2 replaces hashAttr as a whole; its entries are not merged with the
    /// previous table.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_hashAttr(IntPtr l) {
        try {
            PlayerSpawnInfo self = (PlayerSpawnInfo)checkSelf(l);
            System.Collections.Hashtable v;
            checkType(l, 2, out v);
            self.hashAttr = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_hashSkills(IntPtr l) {
        try {
            PlayerSpawnInfo self = (PlayerSpawnInfo)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.hashSkills);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// hashSkills is replaced as a whole, in the same way as hashAttr.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_hashSkills(IntPtr l) {
        try {
            PlayerSpawnInfo self = (PlayerSpawnInfo)checkSelf(l);
            System.Collections.Hashtable v;
            checkType(l, 2, out v);
            self.hashSkills = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// Each addMember between getTypeTable and createTypeMetatable lands on the PlayerSpawnInfo
    /// table.
    /// </summary>
    public static void reg(IntPtr l) {
        getTypeTable(l, "PlayerSpawnInfo");
        // The _s suffix marks New_s as static, so scripts reach it as PlayerSpawnInfo.New.
        addMember(l, New_s);
        // The final true registers each name as an instance property backed by its getter and
        // setter.
        addMember(l, "wave", get_wave, set_wave, true);
        addMember(l, "camp", get_camp, set_camp, true);
        addMember(l, "heroType", get_heroType, set_heroType, true);
        addMember(l, "idEntity", get_idEntity, set_idEntity, true);
        addMember(l, "idModel", get_idModel, set_idModel, true);
        addMember(l, "scale", get_scale, set_scale, true);
        addMember(l, "v3Pos", get_v3Pos, set_v3Pos, true);
        addMember(l, "v3Pos2", get_v3Pos2, set_v3Pos2, true);
        addMember(l, "v3Dir", get_v3Dir, set_v3Dir, true);
        addMember(l, "hashAttr", get_hashAttr, set_hashAttr, true);
        addMember(l, "hashSkills", get_hashSkills, set_hashSkills, true);
        // Passing constructor here is what lets scripts create instances by calling the class
        // table. No parent type is given.
        createTypeMetatable(l, constructor, typeof(PlayerSpawnInfo));
    }
}
