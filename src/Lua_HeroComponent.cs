/*
 * Exposes HeroComponent to Lua scripts through SLua. reg builds a type table named HeroComponent,
 * adds the Destroy and GetFirePosByIndex methods and a getter/setter pair for each field, then
 * creates the metatable with constructor as the factory. Every callback has the same shape. It
 * reads the receiver from Lua stack slot 1 with checkSelf and any argument from slot 2 with
 * checkType, then acts on the object. It pushes true followed by any result and returns how many
 * values it pushed. Each exception is caught and passed to error, so none leaves a callback, and
 * the callbacks share no state beyond the object they are handed.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// Only static callbacks live here. The public parameterless constructor makes an instance with no
/// fields, and none of the callbacks use it.
/// </summary>
public class Lua_HeroComponent : LuaObject {
    public Lua_HeroComponent() {}

    /// <summary>
    /// MonoPInvokeCallback marks the method as a native LuaCSFunction target, which AOT builds need
    /// before a static method can be handed to the Lua runtime. Each callback below carries the
    /// same attribute.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int constructor(IntPtr l) {
        // Reads nothing from the stack, so any arguments a script passes when constructing are
        // ignored and a default HeroComponent is made.
        try {
            HeroComponent o;
            o=new HeroComponent();
            // The leading true is the success flag. The return of 2 counts it plus the new object.
            pushValue(l,true);
            pushValue(l,o);
            return 2;
        }
        catch(Exception e) {
            // error receives the exception, and its result is returned unchanged as this
            // callback's count of pushed values.
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int Destroy(IntPtr l) {
        try {
            // Slot 1 holds the receiver, as in hero:Destroy(). If it is not a HeroComponent, the
            // cast throws and the catch below reports it.
            HeroComponent self=(HeroComponent)checkSelf(l);
            self.Destroy();
            // Only the flag is pushed, so the count is 1 and the call yields no value of its own.
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int GetFirePosByIndex(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            System.Int32 a1;
            // Slot 2 carries the index as an Int32. For hero:GetFirePosByIndex(3), slot 1 is hero
            // and a1 becomes 3. Which indexes are valid is decided inside HeroComponent, and
            // anything it throws is caught here.
            checkType(l,2,out a1);
            var ret=self.GetFirePosByIndex(a1);
            pushValue(l,true);
            // The lookup result follows the flag, making 2 pushed values.
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_modelId(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            // Getters read nothing beyond slot 1. They push the flag and the field's current
            // value, then return 2.
            pushValue(l,true);
            pushValue(l,self.modelId);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_modelId(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            System.Int32 v;
            // The value being assigned sits in slot 2, after the object in slot 1. In hero.modelId
            // = 7, v becomes 7 before it is written to the field.
            checkType(l,2,out v);
            self.modelId=v;
            // Setters push only the flag and return 1. The assigned value is not echoed back to
            // the script.
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_heroType(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.heroType);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_heroType(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.heroType=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_heroId(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.heroId);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_heroId(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.heroId=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_range(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.range);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_range(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.range=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_heroObj(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.heroObj);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_heroObj(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            UnityEngine.GameObject v;
            // Read as a UnityEngine.GameObject. GameObject is a class, so the field then refers to
            // the same scene object the script passed, not a copy.
            checkType(l,2,out v);
            self.heroObj=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_model(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.model);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_model(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            DragonBones.UnityArmatureComponent v;
            // The value must be a DragonBones UnityArmatureComponent, a component type. A script
            // therefore passes the component itself rather than a GameObject that holds it.
            checkType(l,2,out v);
            self.model=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_attackSpeed(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.attackSpeed);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_attackSpeed(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            System.Single v;
            // The Lua number is stored as a Single. A value such as 0.1 is kept at float precision
            // and reads back through get_attackSpeed as about 0.10000000149.
            checkType(l,2,out v);
            self.attackSpeed=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_passTime(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            pushValue(l,true);
            // passTime is also a Single, so it shows the same float rounding as attackSpeed when
            // read back.
            pushValue(l,self.passTime);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_passTime(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            System.Single v;
            checkType(l,2,out v);
            self.passTime=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_canAttack(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.canAttack);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_canAttack(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            System.Boolean v;
            checkType(l,2,out v);
            self.canAttack=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_bInAttackAction(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            pushValue(l,true);
            // Each flag field is read and written on its own. No callback here keeps canAttack,
            // bInAttackAction, autoAttack or bUseSkill consistent with one another.
            pushValue(l,self.bInAttackAction);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_bInAttackAction(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            System.Boolean v;
            checkType(l,2,out v);
            self.bInAttackAction=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_autoAttack(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.autoAttack);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_autoAttack(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            System.Boolean v;
            checkType(l,2,out v);
            self.autoAttack=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_bulletType(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.bulletType);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_bulletType(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.bulletType=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_FirePos(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.FirePos);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_FirePos(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            UnityEngine.GameObject v;
            checkType(l,2,out v);
            self.FirePos=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_pos1(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            pushValue(l,true);
            // pos1 through pos5 are five independent GameObject fields, each with its own getter
            // and setter pair. Nothing in these callbacks ties them together or to FirePos.
            pushValue(l,self.pos1);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_pos1(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            UnityEngine.GameObject v;
            checkType(l,2,out v);
            self.pos1=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_pos2(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.pos2);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_pos2(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            UnityEngine.GameObject v;
            checkType(l,2,out v);
            self.pos2=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_pos3(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.pos3);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_pos3(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            UnityEngine.GameObject v;
            checkType(l,2,out v);
            self.pos3=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_pos4(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.pos4);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_pos4(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            UnityEngine.GameObject v;
            checkType(l,2,out v);
            self.pos4=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_pos5(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.pos5);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_pos5(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            UnityEngine.GameObject v;
            checkType(l,2,out v);
            self.pos5=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_towerObj(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.towerObj);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_towerObj(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            UnityEngine.GameObject v;
            checkType(l,2,out v);
            self.towerObj=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_towerId(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            pushValue(l,true);
            // towerId and towerObj are set by separate calls, so nothing here keeps the id
            // matching the object.
            pushValue(l,self.towerId);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_towerId(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.towerId=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_centerPos(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            pushValue(l,true);
            // Vector3 is a struct, so the value pushed is a copy. Changing its components in Lua
            // does not alter centerPos until the vector is assigned back through set_centerPos.
            pushValue(l,self.centerPos);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_centerPos(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            UnityEngine.Vector3 v;
            checkType(l,2,out v);
            // The struct read from slot 2 is stored by value, so centerPos keeps its own copy,
            // independent of the script's vector.
            self.centerPos=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_bUseSkill(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.bUseSkill);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_bUseSkill(IntPtr l) {
        try {
            HeroComponent self=(HeroComponent)checkSelf(l);
            System.Boolean v;
            checkType(l,2,out v);
            self.bUseSkill=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Must run against a live Lua state before scripts use HeroComponent. getTypeTable has to come
    /// first and createTypeMetatable last, because the addMember calls fill the table the first
    /// opens and the last finishes.
    /// </summary>
    static public void reg(IntPtr l) {
        // The string given here is the name under which the type's table is built.
        getTypeTable(l,"HeroComponent");
        // Methods are added with only the delegate, unlike properties below, which also take a
        // name string, a setter and a flag.
        addMember(l,Destroy);
        addMember(l,GetFirePosByIndex);
        // Each property pairs its getter and setter under the quoted Lua name. The trailing true
        // registers it as an instance member, reached through an object rather than the type.
        addMember(l,"modelId",get_modelId,set_modelId,true);
        addMember(l,"heroType",get_heroType,set_heroType,true);
        addMember(l,"heroId",get_heroId,set_heroId,true);
        addMember(l,"range",get_range,set_range,true);
        addMember(l,"heroObj",get_heroObj,set_heroObj,true);
        addMember(l,"model",get_model,set_model,true);
        addMember(l,"attackSpeed",get_attackSpeed,set_attackSpeed,true);
        addMember(l,"passTime",get_passTime,set_passTime,true);
        addMember(l,"canAttack",get_canAttack,set_canAttack,true);
        addMember(l,"bInAttackAction",get_bInAttackAction,set_bInAttackAction,true);
        addMember(l,"autoAttack",get_autoAttack,set_autoAttack,true);
        addMember(l,"bulletType",get_bulletType,set_bulletType,true);
        addMember(l,"FirePos",get_FirePos,set_FirePos,true);
        addMember(l,"pos1",get_pos1,set_pos1,true);
        addMember(l,"pos2",get_pos2,set_pos2,true);
        addMember(l,"pos3",get_pos3,set_pos3,true);
        addMember(l,"pos4",get_pos4,set_pos4,true);
        addMember(l,"pos5",get_pos5,set_pos5,true);
        addMember(l,"towerObj",get_towerObj,set_towerObj,true);
        addMember(l,"towerId",get_towerId,set_towerId,true);
        addMember(l,"centerPos",get_centerPos,set_centerPos,true);
        addMember(l,"bUseSkill",get_bUseSkill,set_bUseSkill,true);
        // Called last. It takes the table built above, makes constructor the function for creating
        // a HeroComponent from Lua, and links the table to the C# type through typeof.
        createTypeMetatable(l,constructor, typeof(HeroComponent));
    }
}
