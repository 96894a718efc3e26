/*
 * Exposes MonsterComponent to Lua scripts through SLua. reg builds one type table holding four
 * callable methods and twenty-two instance properties, each backed by a static callback in this
 * class, then seals the table with a metatable whose constructor is the constructor callback here.
 * Every callback except constructor gets the receiving MonsterComponent from stack slot 1, reads
 * any argument from slot 2, and touches a single member. Each one pushes a leading true before its
 * results, so the Lua side can tell success from a reported error. The callbacks keep no state of
 * their own and work only on the instance passed in, so reg must run on a Lua state before any
 * script calls them.
 */
using System;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Holds only static callbacks. The base SLua.LuaObject supplies checkSelf, checkType, pushValue
/// and error, which every method below calls through the fully qualified name.
/// </summary>
public class Lua_MonsterComponent : SLua.LuaObject
{

    /// <summary>
    /// Called once per Lua state with its raw pointer. getTypeTable opens the table named
    /// MonsterComponent, which is the name scripts see, and leaves it on the stack for the
    /// addMember calls that follow.
    /// </summary>
    static public void reg(IntPtr l)
    {
        SLua.LuaObject.getTypeTable(l, "MonsterComponent");
        // Method entries take only the callback, so SLua takes the Lua-visible name from the
        // delegate's method name. Renaming one of these static methods therefore renames it for
        // scripts too.
        SLua.LuaObject.addMember(l, registerDBEventListener);
        SLua.LuaObject.addMember(l, MoveForward);
        SLua.LuaObject.addMember(l, SetSpeed);
        SLua.LuaObject.addMember(l, Destroy);
        // Property entries pair a getter and a setter under an explicit name. Scripts index by
        // that string, not by the C# field, so it must match exactly, case included:
        // obj.MonsterType and obj.modelId differ in capitalisation. The final true registers the
        // property on instances rather than on the type table itself.
        SLua.LuaObject.addMember(l, "modelId", get_modelId, set_modelId, true);
        SLua.LuaObject.addMember(l, "MonsterType", get_MonsterType, set_MonsterType, true);
        SLua.LuaObject.addMember(l, "MonsterId", get_MonsterId, set_MonsterId, true);
        SLua.LuaObject.addMember(l, "createDelayTime", get_createDelayTime, set_createDelayTime, true);
        SLua.LuaObject.addMember(l, "PathId", get_PathId, set_PathId, true);
        SLua.LuaObject.addMember(l, "monsterObj", get_monsterObj, set_monsterObj, true);
        SLua.LuaObject.addMember(l, "hpObj", get_hpObj, set_hpObj, true);
        SLua.LuaObject.addMember(l, "model_z", get_model_z, set_model_z, true);
        SLua.LuaObject.addMember(l, "model_c", get_model_c, set_model_c, true);
        SLua.LuaObject.addMember(l, "nowIndex", get_nowIndex, set_nowIndex, true);
        SLua.LuaObject.addMember(l, "toPosition", get_toPosition, set_toPosition, true);
        SLua.LuaObject.addMember(l, "forward", get_forward, set_forward, true);
        SLua.LuaObject.addMember(l, "speed", get_speed, set_speed, true);
        SLua.LuaObject.addMember(l, "status", get_status, set_status, true);
        SLua.LuaObject.addMember(l, "type", get_type, set_type, true);
        SLua.LuaObject.addMember(l, "delayDestroy", get_delayDestroy, set_delayDestroy, true);
        SLua.LuaObject.addMember(l, "pList", get_pList, set_pList, true);
        SLua.LuaObject.addMember(l, "passDis", get_passDis, set_passDis, true);
        SLua.LuaObject.addMember(l, "PlayAnimationName", get_PlayAnimationName, set_PlayAnimationName, true);
        SLua.LuaObject.addMember(l, "sizeX", get_sizeX, set_sizeX, true);
        SLua.LuaObject.addMember(l, "sizeY", get_sizeY, set_sizeY, true);
        SLua.LuaObject.addMember(l, "bFreeze", get_bFreeze, set_bFreeze, true);
        // Must come last. It turns the filled table into the metatable for MonsterComponent and
        // binds constructor as what Lua calls to create one, so members added after this call
        // would not be part of the registered type.
        SLua.LuaObject.createTypeMetatable(l, constructor, typeof(MonsterComponent));
    }

    /// <summary>
    /// MonoPInvokeCallback lets ahead-of-time compiled runtimes call these static methods back from
    /// native Lua. Every callback here carries it for that reason.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int constructor(IntPtr l)
    {
        try
        {
            // Uses the parameterless constructor and ignores any arguments Lua passed. The call
            // returns two results: the success flag, then the new object wrapped for Lua.
            MonsterComponent o = new MonsterComponent();
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, o);
            return 2;
        }
        catch (Exception e)
        {
            // error turns the exception into what Lua receives and returns how many values it
            // pushed, and that count becomes this callback's result count.
            return SLua.LuaObject.error(l, e);
        }
    }
    /// <summary>
    /// Forwards a call with no arguments to the instance. The leading true is the only result, so
    /// apart from side effects or a raised error, nothing the instance method does is visible to
    /// the Lua caller.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int registerDBEventListener(IntPtr l)
    {
        try
        {
            // checkSelf reads slot 1, which holds the object the script called the method on with
            // colon syntax. A wrong type there makes the cast throw, and the catch reports it
            // instead of letting it escape into native code.
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            self.registerDBEventListener();
            SLua.LuaObject.pushValue(l, true);

            return 1;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    /// <summary>
    /// Reads one float from slot 2 and hands it to the instance. A Lua number such as 0.5 arrives
    /// as 0.5f, while a value that is not a number makes checkType fail into the catch before
    /// MoveForward runs.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int MoveForward(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            float a1;
            // Slot 2 because slot 1 holds self. Calling with dot syntax instead of colon shifts
            // the argument and makes the check fail.
            SLua.LuaObject.checkType(l, 2, out a1);
            self.MoveForward(a1);
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    /// <summary>
    /// Same shape as MoveForward: one float from slot 2 is passed to the instance's SetSpeed, and
    /// only true comes back.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SetSpeed(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            float a1;
            SLua.LuaObject.checkType(l, 2, out a1);
            self.SetSpeed(a1);
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    /// <summary>
    /// Calls the instance's Destroy and then returns true. This callback does not touch the
    /// Lua-side reference, so a script still holds its wrapper after the call.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int Destroy(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            self.Destroy();
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    /// <summary>
    /// Getters push two values, the success flag and then the member's value, which is why they
    /// return 2 while setters return 1.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_modelId(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, self.modelId);
            return 2;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    /// <summary>
    /// Lua property assignment passes the object and then the new value, so the value sits in slot
    /// 2. If checkType cannot read it as an int, control jumps to the catch before modelId changes.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_modelId(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            int v;
            SLua.LuaObject.checkType(l, 2, out v);
            self.modelId = v;
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_MonsterType(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, self.MonsterType);
            return 2;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    /// <summary>
    /// Stored as a plain int. No range check happens here, so any integer a script passes, negative
    /// ones included, reaches the instance unchanged.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_MonsterType(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            int v;
            SLua.LuaObject.checkType(l, 2, out v);
            self.MonsterType = v;
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_MonsterId(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, self.MonsterId);
            return 2;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    /// <summary>
    /// Like MonsterType and PathId, a bare int written with no validation in this binding.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_MonsterId(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            int v;
            SLua.LuaObject.checkType(l, 2, out v);
            self.MonsterId = v;
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    /// <summary>
    /// Float members go back to Lua as numbers. A value set as 0.1 reads back as the float nearest
    /// 0.1, roughly 0.100000001, not exactly 0.1.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_createDelayTime(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, self.createDelayTime);
            return 2;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    /// <summary>
    /// The Lua number, a double, is narrowed to float on the way in, so precision beyond about
    /// seven significant digits is lost before it reaches createDelayTime.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_createDelayTime(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            float v;
            SLua.LuaObject.checkType(l, 2, out v);
            self.createDelayTime = v;
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_PathId(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, self.PathId);
            return 2;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    /// <summary>
    /// Integer path id written straight through; the binding does not check that a matching path
    /// exists.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_PathId(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            int v;
            SLua.LuaObject.checkType(l, 2, out v);
            self.PathId = v;
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    /// <summary>
    /// Pushes the GameObject reference itself, so the script and the instance share one object.
    /// Changes made to it through Lua show up on the instance.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_monsterObj(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, self.monsterObj);
            return 2;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    /// <summary>
    /// The generic checkType overload handles Unity object types. This replaces only the reference
    /// held by the instance and does not move, parent or destroy either GameObject.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_monsterObj(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            UnityEngine.GameObject v;
            SLua.LuaObject.checkType<UnityEngine.GameObject>(l, 2, out v);
            self.monsterObj = v;
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_hpObj(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, self.hpObj);
            return 2;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    /// <summary>
    /// Same shape as set_monsterObj, for the second GameObject member.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_hpObj(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            UnityEngine.GameObject v;
            SLua.LuaObject.checkType<UnityEngine.GameObject>(l, 2, out v);
            self.hpObj = v;
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    /// <summary>
    /// model_z and model_c hold DragonBones UnityArmatureComponent references. The getter hands
    /// back the same component, not a copy.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_model_z(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, self.model_z);
            return 2;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    /// <summary>
    /// Swaps only the reference. The component passed in is not altered by this callback.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_model_z(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            DragonBones.UnityArmatureComponent v;
            SLua.LuaObject.checkType<DragonBones.UnityArmatureComponent>(l, 2, out v);
            self.model_z = v;
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_model_c(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, self.model_c);
            return 2;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    /// <summary>
    /// Mirrors set_model_z for the second armature member. A value that is not a
    /// UnityArmatureComponent fails the typed check and leaves model_c as it was.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_model_c(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            DragonBones.UnityArmatureComponent v;
            SLua.LuaObject.checkType<DragonBones.UnityArmatureComponent>(l, 2, out v);
            self.model_c = v;
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_nowIndex(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, self.nowIndex);
            return 2;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    /// <summary>
    /// Writes the int straight through. No bounds are applied here, so a script can set any value,
    /// including negative ones.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_nowIndex(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            int v;
            SLua.LuaObject.checkType(l, 2, out v);
            self.nowIndex = v;
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    /// <summary>
    /// Vector3 is a struct, so pushValue receives a copy and Lua gets a value rather than a handle.
    /// Editing x in Lua does not change the instance until the vector is assigned back through
    /// toPosition.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_toPosition(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, self.toPosition);
            return 2;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    /// <summary>
    /// self and v are declared before the try, and v starts as the zero vector. checkType
    /// overwrites v through out, so a failed read jumps to the catch without touching the field.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_toPosition(IntPtr l)
    {
        MonsterComponent self;
        UnityEngine.Vector3 v=default(UnityEngine.Vector3);
        try
        {
            self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.checkType(l, 2, out v);
            self.toPosition = v;
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_forward(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, self.forward);
            return 2;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    /// <summary>
    /// Same copy semantics as toPosition. If a script assigns a vector (1,0,0) and later changes
    /// its Lua value, forward stays at (1,0,0) until it is assigned again.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_forward(IntPtr l)
    {
        MonsterComponent self;
        UnityEngine.Vector3 v=default(UnityEngine.Vector3);
        try
        {
            self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.checkType(l, 2, out v);
            self.forward = v;
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_speed(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, self.speed);
            return 2;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    /// <summary>
    /// Writes the speed member directly and does not go through the SetSpeed method registered
    /// above. A script that needs whatever SetSpeed does must call that method instead.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_speed(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            float v;
            SLua.LuaObject.checkType(l, 2, out v);
            self.speed = v;
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_status(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, self.status);
            return 2;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    /// <summary>
    /// status and type are plain ints written without checks. Their meaning is decided by the
    /// instance, not by this binding.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_status(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            int v;
            SLua.LuaObject.checkType(l, 2, out v);
            self.status = v;
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_type(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, self.type);
            return 2;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_type(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            int v;
            SLua.LuaObject.checkType(l, 2, out v);
            self.type = v;
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    /// <summary>
    /// The bool goes back to Lua as a Lua boolean, so scripts can test it directly in an if.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_delayDestroy(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, self.delayDestroy);
            return 2;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    /// <summary>
    /// Reads slot 2 as a bool and stores it. This callback does nothing else with the flag.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_delayDestroy(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            bool v;
            SLua.LuaObject.checkType(l, 2, out v);
            self.delayDestroy = v;
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    /// <summary>
    /// pList is a PListMono reference, pushed and read through the same object path as the
    /// GameObject members, so Lua shares the instance's object.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_pList(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, self.pList);
            return 2;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    /// <summary>
    /// The typed check rejects anything that is not a PListMono, and the catch reports it before
    /// pList is replaced.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_pList(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            PListMono v;
            SLua.LuaObject.checkType<PListMono>(l, 2, out v);
            self.pList = v;
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_passDis(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, self.passDis);
            return 2;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    /// <summary>
    /// Narrowed from a Lua double to float. A value such as 1e40 lies beyond float range and
    /// becomes positive infinity after the cast.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_passDis(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            float v;
            SLua.LuaObject.checkType(l, 2, out v);
            self.passDis = v;
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    /// <summary>
    /// The string is pushed as a Lua string. Strings are immutable on both sides, so later Lua
    /// edits produce new strings and never alter the stored name.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_PlayAnimationName(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, self.PlayAnimationName);
            return 2;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    /// <summary>
    /// Stores the string as read. Nothing here checks that an animation with that name exists or
    /// starts playing it.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_PlayAnimationName(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            string v;
            SLua.LuaObject.checkType(l, 2, out v);
            self.PlayAnimationName = v;
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_sizeX(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, self.sizeX);
            return 2;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    /// <summary>
    /// sizeX and sizeY are separate floats. Setting one leaves the other unchanged.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_sizeX(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            float v;
            SLua.LuaObject.checkType(l, 2, out v);
            self.sizeX = v;
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_sizeY(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, self.sizeY);
            return 2;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    /// <summary>
    /// Same float narrowing as sizeX, written only to sizeY.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_sizeY(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            float v;
            SLua.LuaObject.checkType(l, 2, out v);
            self.sizeY = v;
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_bFreeze(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, self.bFreeze);
            return 2;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    /// <summary>
    /// Last registered member. Like delayDestroy, it is a bool written straight to the instance,
    /// and the returned true is the caller's only sign that the write went through.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_bFreeze(IntPtr l)
    {
        try
        {
            MonsterComponent self = (MonsterComponent)SLua.LuaObject.checkSelf(l);
            bool v;
            SLua.LuaObject.checkType(l, 2, out v);
            self.bFreeze = v;
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
}
