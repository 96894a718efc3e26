/*
 * Lets Lua scripts use a C# BattleEventArgs object through SLua. Each static callback takes its
 * arguments from the Lua stack, calls one method or reads or writes one data member, and answers
 * by pushing values back. reg must run once for a Lua state to build the BattleEventArgs type
 * table, which wires up six method callbacks and a getter/setter pair for each of twenty-six data
 * members. Every callback pushes true as a success flag before any result, so a getter or
 * value-returning method returns a count of 2, and a setter or void method returns 1. Exceptions
 * from argument checks or from the wrapped member are caught and passed to error, so they do not
 * leave the native callback.
 */
using LuaInterface;

/// <summary>
/// Inherits from SLua.LuaObject to reach checkSelf, checkType, checkEnum, checkArray, pushValue,
/// pushEnum, error and the registration helpers used in reg. Every callback is static and keeps no
/// state between calls; all data lives in the BattleEventArgs object on the stack.
/// </summary>
public class Lua_BattleEventArgs : SLua.LuaObject {
    public Lua_BattleEventArgs() {
    }
    /// <summary>
    /// MonoPInvokeCallback lets native Lua call this static method through a function pointer when
    /// code is compiled ahead of time. Every callback below carries it for the same reason, so any
    /// new callback needs it too.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int Init(System.IntPtr l) {
        try {
            // Stack index 1 holds the receiver, so a Lua call such as e:Init(src) puts e here. If
            // that slot does not hold a BattleEventArgs, checkSelf or the cast throws, and control
            // goes straight to the catch before anything is pushed.
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            BattleEventArgs a1;
            // Argument 2 is read as another BattleEventArgs. What Init does with it, such as
            // copying fields, is decided by BattleEventArgs.Init and not by this wrapper.
            checkType(l, 2, out a1);
            o.Init(a1);
            // Init returns nothing, so only the success flag goes back, and the count of 1 tells
            // Lua how many values were pushed.
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e) {
            // Whatever count error returns becomes this callback's result. The failure is
            // therefore reported back to Lua through error, not through the success flag pushed on
            // the normal path.
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int GetUsing(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            // GetUsing takes no arguments beyond the receiver. Its result is pushed after the
            // success flag, which is why this path returns 2 and not 1.
            var ret = o.GetUsing();
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int SetUsing(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            bool a1;
            // Argument 2 is read as a bool and passed unchanged to SetUsing. If checkType or
            // SetUsing throws, no success flag is pushed.
            checkType(l, 2, out a1);
            o.SetUsing(a1);
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int GetID(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            // GetID's result is pushed as the second value. The ID type is uint, matching what
            // SetID reads below.
            var ret = o.GetID();
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int SetID(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            uint a1;
            // Argument 2 is read into a uint, so the Lua number must fit that type's range for
            // checkType to produce it.
            checkType(l, 2, out a1);
            o.SetID(a1);
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int GetOne_s(System.IntPtr l) {
        try {
            // There is no checkSelf here because GetOne is called on the type, not on an instance.
            // This callback reads nothing from the stack, so any arguments Lua passes are ignored.
            var ret = BattleEventArgs.GetOne();
            pushValue(l, true);
            // Whatever GetOne returns is pushed after the flag, which gives Lua a BattleEventArgs
            // without a constructor. reg registers none.
            pushValue(l, ret);
            return 2;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_bData1(System.IntPtr l) {
        try {
            // Property getters skip argument checks beyond the receiver. A getter's only failure
            // point is a receiver that is not a BattleEventArgs.
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            pushValue(l, true);
            // The field value is pushed exactly as stored, with no conversion in this wrapper.
            pushValue(l, o.bData1);
            return 2;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_bData1(System.IntPtr l) {
        try {
            // SLua calls a property setter with the receiver at index 1 and the new value at index
            // 2. For example, e.bData1 = true in Lua reaches here with true at index 2, assigns
            // it, and returns 1.
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            bool v;
            // If reading argument 2 throws, the field keeps its old value, because the assignment
            // after this call never runs.
            checkType(l, 2, out v);
            o.bData1 = v;
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_bData2(System.IntPtr l) {
        try {
            // Reads bData2 the same way as bData1. The flag goes first, then the value, so the
            // count is 2.
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            pushValue(l, true);
            pushValue(l, o.bData2);
            return 2;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_bData2(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            bool v;
            // Same two-slot layout as set_bData1: receiver at 1, new bool at 2.
            checkType(l, 2, out v);
            o.bData2 = v;
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_bData3(System.IntPtr l) {
        try {
            // Plain field read. Nothing is cached in the wrapper, so each Lua access sees the
            // current C# value.
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            pushValue(l, true);
            pushValue(l, o.bData3);
            return 2;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_bData3(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            bool v;
            checkType(l, 2, out v);
            // The write lands directly on the receiver's field, so C# code that holds the same
            // object sees the change at once.
            o.bData3 = v;
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_bData4(System.IntPtr l) {
        try {
            // Last of the four bool members. It follows the same flag-then-value order as the
            // others.
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            pushValue(l, true);
            pushValue(l, o.bData4);
            return 2;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_bData4(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            bool v;
            checkType(l, 2, out v);
            // Assigns the converted bool, then reports success with a single value.
            o.bData4 = v;
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_iData1(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            pushValue(l, true);
            // iData1 is an int, so the value pushed to Lua is a whole number.
            pushValue(l, o.iData1);
            return 2;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_iData1(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            int v;
            // Argument 2 is read as an int. For example, e.iData1 = 5 arrives as 5 and is stored
            // as 5 before returning 1.
            checkType(l, 2, out v);
            o.iData1 = v;
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_iData2(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            pushValue(l, true);
            // Same int getter pattern as iData1: flag first, then the value, for a count of 2.
            pushValue(l, o.iData2);
            return 2;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_iData2(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            int v;
            // Converts argument 2 to int through checkType before storing it in iData2.
            checkType(l, 2, out v);
            o.iData2 = v;
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_iData3(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            pushValue(l, true);
            // Reads iData3 with no range checks; any int value stored from C# or Lua is pushed
            // as-is.
            pushValue(l, o.iData3);
            return 2;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_iData3(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            int v;
            checkType(l, 2, out v);
            // Stores the converted int. A failure in checkType skips the assignment and goes to
            // error.
            o.iData3 = v;
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_iData4(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            pushValue(l, true);
            // Last int member. It follows the same two-value return as the others.
            pushValue(l, o.iData4);
            return 2;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_iData4(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            int v;
            checkType(l, 2, out v);
            // The assignment runs only after checkType succeeds, so a failed write leaves iData4
            // unchanged.
            o.iData4 = v;
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_uData1(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            pushValue(l, true);
            // uData1 is a uint, unlike the int members above, so the value pushed is never
            // negative.
            pushValue(l, o.uData1);
            return 2;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_uData1(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            uint v;
            // Reads argument 2 as a uint. This is a different conversion from the int setters, so
            // the same Lua number can be accepted here and rejected there, or the reverse.
            checkType(l, 2, out v);
            o.uData1 = v;
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_uData2(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            pushValue(l, true);
            // Second and last uint member. It is pushed with the usual flag first.
            pushValue(l, o.uData2);
            return 2;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_uData2(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            uint v;
            // Stores the converted uint into uData2 and returns one value.
            checkType(l, 2, out v);
            o.uData2 = v;
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_fData1(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            pushValue(l, true);
            // fData1 is a float. Lua receives the float value, so only float precision survives: a
            // number written as 0.1 comes back as the nearest float to 0.1.
            pushValue(l, o.fData1);
            return 2;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_fData1(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            float v;
            // Argument 2 is narrowed to float here, so digits beyond float precision are lost
            // before storage.
            checkType(l, 2, out v);
            o.fData1 = v;
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_fData2(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            pushValue(l, true);
            // Float getter like fData1: flag, then value, count 2.
            pushValue(l, o.fData2);
            return 2;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_fData2(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            float v;
            // Converts to float and assigns. The precision note for fData1 applies here too.
            checkType(l, 2, out v);
            o.fData2 = v;
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_fData3(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            pushValue(l, true);
            // Reads fData3 as stored; the wrapper does no rounding.
            pushValue(l, o.fData3);
            return 2;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_fData3(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            float v;
            // Float conversion, then assignment; failure leaves the old value in place.
            checkType(l, 2, out v);
            o.fData3 = v;
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_fData4(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            pushValue(l, true);
            // Last of the four float members; same push order as the rest.
            pushValue(l, o.fData4);
            return 2;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_fData4(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            float v;
            // Stores the converted float into fData4, then pushes the single success flag.
            checkType(l, 2, out v);
            o.fData4 = v;
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_sData1(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            pushValue(l, true);
            // sData1 is a string, so Lua gets the string value of the field.
            pushValue(l, o.sData1);
            return 2;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_sData1(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            string v;
            // Argument 2 is read as a string and replaces the field's previous reference.
            checkType(l, 2, out v);
            o.sData1 = v;
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_sData2(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            pushValue(l, true);
            // String getter with the same two-value return as sData1.
            pushValue(l, o.sData2);
            return 2;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_sData2(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            string v;
            // Converts argument 2 to string and assigns it to sData2.
            checkType(l, 2, out v);
            o.sData2 = v;
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_sData3(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            pushValue(l, true);
            // Pushes sData3 after the success flag.
            pushValue(l, o.sData3);
            return 2;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_sData3(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            string v;
            // Reads the new string from index 2, then stores it.
            checkType(l, 2, out v);
            o.sData3 = v;
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_sData4(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            pushValue(l, true);
            // Last string member. It follows the same layout as the other three.
            pushValue(l, o.sData4);
            return 2;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_sData4(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            string v;
            // Assigns the converted string to sData4 and returns 1.
            checkType(l, 2, out v);
            o.sData4 = v;
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_pos1(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            pushValue(l, true);
            // Vector3 is a struct, so o.pos1 yields a copy. Changing that copy's components in Lua
            // does not change pos1; the whole vector has to be written back through set_pos1.
            pushValue(l, o.pos1);
            return 2;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_pos1(System.IntPtr l) {
        BattleEventArgs o;
        UnityEngine.Vector3 v;
        try {
            o = (BattleEventArgs)checkSelf(l);
            // Reads a whole Vector3 from index 2 and copies it into the field. Partial updates are
            // not possible through this setter.
            checkType(l, 2, out v);
            o.pos1 = v;
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_color1(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            pushValue(l, true);
            // Color is also a struct, so the pushed value is a copy and not a live view of color1.
            pushValue(l, o.color1);
            return 2;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_color1(System.IntPtr l) {
        BattleEventArgs o;
        UnityEngine.Color v;
        try {
            o = (BattleEventArgs)checkSelf(l);
            // The full Color is taken from argument 2 and assigned in one step, replacing all its
            // components.
            checkType(l, 2, out v);
            o.color1 = v;
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_tf1(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            pushValue(l, true);
            // tf1 holds a Transform, a reference type, so the pushed value refers to the same
            // Transform object that the field points to.
            pushValue(l, o.tf1);
            return 2;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_tf1(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            UnityEngine.Transform v;
            // Argument 2 must convert to UnityEngine.Transform. The field then points at that
            // object, and the previous reference is replaced.
            checkType(l, 2, out v);
            o.tf1 = v;
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_skillDyn(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            pushValue(l, true);
            // Pushes the SkillDynamicObject held in skillDyn after the success flag.
            pushValue(l, o.skillDyn);
            return 2;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_skillDyn(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            battleServer.skill.SkillDynamicObject v;
            // Reads argument 2 as battleServer.skill.SkillDynamicObject and stores that reference.
            checkType(l, 2, out v);
            o.skillDyn = v;
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_magicDyn(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            pushValue(l, true);
            // Pushes the magic-effect object held in magicDyn.
            pushValue(l, o.magicDyn);
            return 2;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_magicDyn(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            battleServer.skill.SkillDynamicMagicEffectObject v;
            // Argument 2 must convert to battleServer.skill.SkillDynamicMagicEffectObject before
            // it is assigned.
            checkType(l, 2, out v);
            o.magicDyn = v;
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_playerData(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            pushValue(l, true);
            // Pushes the PlayerDataBase reference held in playerData.
            pushValue(l, o.playerData);
            return 2;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_playerData(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            battleServer.player.PlayerDataBase v;
            // Reads argument 2 as battleServer.player.PlayerDataBase and stores it in playerData.
            checkType(l, 2, out v);
            o.playerData = v;
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_skillStage(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            pushValue(l, true);
            // The enum is cast to int and pushed with pushEnum, so Lua sees the stage's underlying
            // number rather than a named value.
            pushEnum(l, (int)o.skillStage);
            return 2;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_skillStage(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            battleBaseDefine.ESkillStage v;
            // checkEnum is used instead of checkType so the number from Lua is turned back into a
            // battleBaseDefine.ESkillStage. This mirrors the int cast in the getter.
            checkEnum(l, 2, out v);
            o.skillStage = v;
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_iArray(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            pushValue(l, true);
            // Pushes the int[] held in iArray after the flag.
            pushValue(l, o.iArray);
            return 2;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_iArray(System.IntPtr l) {
        try {
            BattleEventArgs o = (BattleEventArgs)checkSelf(l);
            int[] v;
            // checkArray builds an int[] from argument 2. The field is then replaced with that
            // array; an existing array is not filled element by element.
            checkArray(l, 2, out v);
            o.iArray = v;
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// Builds the Lua-side type for BattleEventArgs. The order matters: getTypeTable opens the
    /// table, the addMember calls fill it, and createTypeMetatable finishes it, so new members must
    /// be added between the first and last calls.
    /// </summary>
    public static void reg(System.IntPtr l) {
        getTypeTable(l, "BattleEventArgs");
        // Method callbacks are added without an explicit name, so the name each gets in Lua comes
        // from the callback passed in.
        addMember(l, Init);
        addMember(l, GetUsing);
        addMember(l, SetUsing);
        addMember(l, GetID);
        addMember(l, SetID);
        addMember(l, GetOne_s);
        // Each data member is added by name with its getter and setter. The final true files the
        // pair as an instance member, reached through an object rather than through the type
        // table.
        addMember(l, "bData1", get_bData1, set_bData1, true);
        addMember(l, "bData2", get_bData2, set_bData2, true);
        addMember(l, "bData3", get_bData3, set_bData3, true);
        addMember(l, "bData4", get_bData4, set_bData4, true);
        addMember(l, "iData1", get_iData1, set_iData1, true);
        addMember(l, "iData2", get_iData2, set_iData2, true);
        addMember(l, "iData3", get_iData3, set_iData3, true);
        addMember(l, "iData4", get_iData4, set_iData4, true);
        addMember(l, "uData1", get_uData1, set_uData1, true);
        addMember(l, "uData2", get_uData2, set_uData2, true);
        addMember(l, "fData1", get_fData1, set_fData1, true);
        addMember(l, "fData2", get_fData2, set_fData2, true);
        addMember(l, "fData3", get_fData3, set_fData3, true);
        addMember(l, "fData4", get_fData4, set_fData4, true);
        addMember(l, "sData1", get_sData1, set_sData1, true);
        addMember(l, "sData2", get_sData2, set_sData2, true);
        addMember(l, "sData3", get_sData3, set_sData3, true);
        addMember(l, "sData4", get_sData4, set_sData4, true);
        addMember(l, "pos1", get_pos1, set_pos1, true);
        addMember(l, "color1", get_color1, set_color1, true);
        addMember(l, "tf1", get_tf1, set_tf1, true);
        addMember(l, "skillDyn", get_skillDyn, set_skillDyn, true);
        addMember(l, "magicDyn", get_magicDyn, set_magicDyn, true);
        addMember(l, "playerData", get_playerData, set_playerData, true);
        // skillStage is the one member whose pair uses pushEnum and checkEnum. Any other enum
        // field would need the same pairing.
        addMember(l, "skillStage", get_skillStage, set_skillStage, true);
        // iArray is the one member whose setter reads its value with checkArray.
        addMember(l, "iArray", get_iArray, set_iArray, true);
        // Closes the registration for typeof(BattleEventArgs). The null argument leaves no
        // constructor callback, so Lua scripts obtain instances through GetOne_s or from C#.
        createTypeMetatable(l, null, typeof(BattleEventArgs));
    }
}
