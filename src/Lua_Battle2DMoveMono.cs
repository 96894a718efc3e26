/*
 * Binds a Battle2DMoveMono component to Lua. reg builds a type table named after the component and
 * adds four methods, two write-only delegate properties and thirteen readable and writable fields,
 * then creates the metatable with MonoBehaviour as parent. Each wrapper takes the component from
 * Lua argument 1 and any new value from argument 2. It pushes true first, then any value it reads,
 * and returns how many values it pushed. Any exception, including a failed cast of argument 1 to
 * Battle2DMoveMono, goes to error instead of a result.
 */
using UnityEngine;
using System;
using SLua;
using LuaInterface;

public class Lua_Battle2DMoveMono : LuaObject
{
    /// <summary>
    /// Each wrapper has one cached delegate here. reg fills each field on its first pass through
    /// the ?? assignments and reuses it afterwards, so repeated registrations hand over the same
    /// instance and the static field keeps it referenced. The getPause, getAutoSetPoint,
    /// getFixUpdate and getSkill pairs drop the b prefix of the members they serve.
    /// </summary>
    static LuaCSFunction doMoveFunction;
    static LuaCSFunction setBattleManagerFunction;
    static LuaCSFunction setRotationFunction;
    static LuaCSFunction getMonsterInRangeFunction;
    static LuaCSFunction setOnSkillDamageCallBackFunction;
    static LuaCSFunction getMoveTypeFunction;
    static LuaCSFunction setMoveTypeFunction;
    static LuaCSFunction getDestinationFunction;
    static LuaCSFunction setDestinationFunction;
    static LuaCSFunction getPauseFunction;
    static LuaCSFunction setPauseFunction;
    static LuaCSFunction getFixTimeFunction;
    static LuaCSFunction setFixTimeFunction;
    static LuaCSFunction setOnFinishFunction;
    static LuaCSFunction getSpeedFunction;
    static LuaCSFunction setSpeedFunction;
    static LuaCSFunction getTarGoFunction;
    static LuaCSFunction setTarGoFunction;
    static LuaCSFunction getPoint1Function;
    static LuaCSFunction setPoint1Function;
    static LuaCSFunction getPoint2Function;
    static LuaCSFunction setPoint2Function;
    static LuaCSFunction getAutoSetPointFunction;
    static LuaCSFunction setAutoSetPointFunction;
    static LuaCSFunction getFixUpdateFunction;
    static LuaCSFunction setFixUpdateFunction;
    static LuaCSFunction getSkillFunction;
    static LuaCSFunction setSkillFunction;
    static LuaCSFunction getRangeXFunction;
    static LuaCSFunction setRangeXFunction;
    static LuaCSFunction getRangeYFunction;
    static LuaCSFunction setRangeYFunction;

    /// <summary>
    /// Calls DoMove on the component in argument 1 and returns a single value, the true flag;
    /// nothing else is passed back to Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int DoMove(IntPtr l)
    {
        try
        {
            Battle2DMoveMono self = (Battle2DMoveMono)checkSelf(l);
            self.DoMove();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Reads argument 2 as a Battle2DManager and hands it to the component. Lua gets only true
    /// back, so a bad argument shows up only through the error path.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SetBattleManager(IntPtr l)
    {
        try
        {
            Battle2DMoveMono self = (Battle2DMoveMono)checkSelf(l);
            Battle2DManager manager;
            checkType(l, 2, out manager);
            self.SetBattleManager(manager);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Takes no Lua arguments beyond the component. Any rotation SetRotation applies stays on the
    /// C# side, and Lua receives just the true flag.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SetRotation(IntPtr l)
    {
        try
        {
            Battle2DMoveMono self = (Battle2DMoveMono)checkSelf(l);
            self.SetRotation();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// The wrapper pushes only true after GetMonsterInRange runs, so Lua receives no list or count
    /// from this call.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetMonsterInRange(IntPtr l)
    {
        try
        {
            Battle2DMoveMono self = (Battle2DMoveMono)checkSelf(l);
            self.GetMonsterInRange();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// This is a write-only delegate property. checkDelegate converts argument 2 and returns an
    /// operation code: 0 replaces the whole invocation list, 1 appends the handler as += does, and
    /// 2 removes it as -= does. For any other code the field is left unchanged, yet true is still
    /// returned.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_onSkillDamageCallBack(IntPtr l)
    {
        try
        {
            Battle2DMoveMono self = (Battle2DMoveMono)checkSelf(l);
            Battle2DMoveMono.OnSkillDamageCallBack callBack;
            int op = LuaDelegation.checkDelegate(l, 2, out callBack);
            if (op == 0) self.onSkillDamageCallBack = callBack;
            else if (op == 1) self.onSkillDamageCallBack += callBack;
            else if (op == 2) self.onSkillDamageCallBack -= callBack;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Pushes true and then the enum cast to int, so Lua sees a number rather than a name; a member
    /// whose value is 2 reads as 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_moveType(IntPtr l)
    {
        try
        {
            Battle2DMoveMono self = (Battle2DMoveMono)checkSelf(l);
            pushValue(l, true);
            pushEnum(l, (int)self.moveType);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// The store comes after checkEnum, so if the conversion of argument 2 throws, moveType keeps
    /// its old value and the exception reaches error.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_moveType(IntPtr l)
    {
        try
        {
            Battle2DMoveMono self = (Battle2DMoveMono)checkSelf(l);
            Battle2DMoveMono.MoveType value;
            checkEnum(l, 2, out value);
            self.moveType = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Returns two values, true and the Vector3. pushValue receives a copy of the struct, so later
    /// edits on the Lua side do not reach the field; they have to be written back through
    /// set_destination.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_destination(IntPtr l)
    {
        try
        {
            Battle2DMoveMono self = (Battle2DMoveMono)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.destination);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Argument 2 must convert to a Vector3, and the whole vector is replaced; there is no per-axis
    /// update.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_destination(IntPtr l)
    {
        try
        {
            Battle2DMoveMono self = (Battle2DMoveMono)checkSelf(l);
            Vector3 value;
            checkType(l, 2, out value);
            self.destination = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// The getters below all share this shape: true first, the field second, and a return of 2 so
    /// Lua takes both as results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_bPause(IntPtr l)
    {
        try
        {
            Battle2DMoveMono self = (Battle2DMoveMono)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.bPause);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// The setters below all share this shape: convert argument 2, store it, push true, and return
    /// 1. The field is written only after the conversion succeeds, so a failed conversion leaves
    /// the old value in place.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_bPause(IntPtr l)
    {
        try
        {
            Battle2DMoveMono self = (Battle2DMoveMono)checkSelf(l);
            bool value;
            checkType(l, 2, out value);
            self.bPause = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Pushes fixTime exactly as stored; no conversion or rounding happens here.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_fixTime(IntPtr l)
    {
        try
        {
            Battle2DMoveMono self = (Battle2DMoveMono)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.fixTime);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Stores the float from argument 2 with no range check, so zero or negative values pass
    /// straight through.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_fixTime(IntPtr l)
    {
        try
        {
            Battle2DMoveMono self = (Battle2DMoveMono)checkSelf(l);
            float value;
            checkType(l, 2, out value);
            self.fixTime = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Uses the same 0/1/2 operation codes as set_onSkillDamageCallBack, applied to onFinish.
    /// Because no getter is registered, Lua cannot read back which handlers are attached.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_onFinish(IntPtr l)
    {
        try
        {
            Battle2DMoveMono self = (Battle2DMoveMono)checkSelf(l);
            Battle2DMoveMono.onFinishDelegate callBack;
            int op = LuaDelegation.checkDelegate(l, 2, out callBack);
            if (op == 0) self.onFinish = callBack;
            else if (op == 1) self.onFinish += callBack;
            else if (op == 2) self.onFinish -= callBack;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Pushes the speed float as it currently stands on the component.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_speed(IntPtr l)
    {
        try
        {
            Battle2DMoveMono self = (Battle2DMoveMono)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.speed);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// There is no clamp: any float from argument 2, including zero or a negative number, goes
    /// straight into speed.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_speed(IntPtr l)
    {
        try
        {
            Battle2DMoveMono self = (Battle2DMoveMono)checkSelf(l);
            float value;
            checkType(l, 2, out value);
            self.speed = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Pushes the GameObject reference held in tarGo, so Lua and the component refer to the same
    /// object.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_tarGo(IntPtr l)
    {
        try
        {
            Battle2DMoveMono self = (Battle2DMoveMono)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.tarGo);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Converts argument 2 to a GameObject and stores that reference itself, replacing any previous
    /// target.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_tarGo(IntPtr l)
    {
        try
        {
            Battle2DMoveMono self = (Battle2DMoveMono)checkSelf(l);
            GameObject value;
            checkType(l, 2, out value);
            self.tarGo = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// point1 and point2 follow the destination pattern: each read hands Lua a copy of the Vector3,
    /// and each write replaces the whole vector.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_point1(IntPtr l)
    {
        try
        {
            Battle2DMoveMono self = (Battle2DMoveMono)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.point1);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Converts argument 2 to a Vector3 and overwrites point1 entirely.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_point1(IntPtr l)
    {
        try
        {
            Battle2DMoveMono self = (Battle2DMoveMono)checkSelf(l);
            Vector3 value;
            checkType(l, 2, out value);
            self.point1 = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_point2(IntPtr l)
    {
        try
        {
            Battle2DMoveMono self = (Battle2DMoveMono)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.point2);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Converts argument 2 to a Vector3 and overwrites point2 entirely.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_point2(IntPtr l)
    {
        try
        {
            Battle2DMoveMono self = (Battle2DMoveMono)checkSelf(l);
            Vector3 value;
            checkType(l, 2, out value);
            self.point2 = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_bAutoSetPoint(IntPtr l)
    {
        try
        {
            Battle2DMoveMono self = (Battle2DMoveMono)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.bAutoSetPoint);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Stores a bool from argument 2; the wrapper does not touch point1 or point2 when this flag
    /// changes.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_bAutoSetPoint(IntPtr l)
    {
        try
        {
            Battle2DMoveMono self = (Battle2DMoveMono)checkSelf(l);
            bool value;
            checkType(l, 2, out value);
            self.bAutoSetPoint = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_bFixUpdate(IntPtr l)
    {
        try
        {
            Battle2DMoveMono self = (Battle2DMoveMono)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.bFixUpdate);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Only the bFixUpdate flag is written; nothing else on the component is called from here.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_bFixUpdate(IntPtr l)
    {
        try
        {
            Battle2DMoveMono self = (Battle2DMoveMono)checkSelf(l);
            bool value;
            checkType(l, 2, out value);
            self.bFixUpdate = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_bSkill(IntPtr l)
    {
        try
        {
            Battle2DMoveMono self = (Battle2DMoveMono)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.bSkill);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Stores the bSkill flag converted from argument 2, using the same shape as the other bool
    /// setters.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_bSkill(IntPtr l)
    {
        try
        {
            Battle2DMoveMono self = (Battle2DMoveMono)checkSelf(l);
            bool value;
            checkType(l, 2, out value);
            self.bSkill = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// rangeX and rangeY are int fields, and pushValue sends them to Lua as numbers.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_rangeX(IntPtr l)
    {
        try
        {
            Battle2DMoveMono self = (Battle2DMoveMono)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.rangeX);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// checkType reads argument 2 into an int. No sign or bounds check follows, so a negative range
    /// is stored as given.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_rangeX(IntPtr l)
    {
        try
        {
            Battle2DMoveMono self = (Battle2DMoveMono)checkSelf(l);
            int value;
            checkType(l, 2, out value);
            self.rangeX = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_rangeY(IntPtr l)
    {
        try
        {
            Battle2DMoveMono self = (Battle2DMoveMono)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.rangeY);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Same as set_rangeX, for the Y axis; a negative value is stored unchanged.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_rangeY(IntPtr l)
    {
        try
        {
            Battle2DMoveMono self = (Battle2DMoveMono)checkSelf(l);
            int value;
            checkType(l, 2, out value);
            self.rangeY = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// getTypeTable opens the table named Battle2DMoveMono, every addMember writes into it, and
    /// createTypeMetatable runs last, once all members are in place.
    /// </summary>
    public static void reg(IntPtr l)
    {
        getTypeTable(l, "Battle2DMoveMono");
        // The four methods are added by delegate alone, with no explicit name string, unlike the
        // properties below.
        addMember(l, doMoveFunction ?? (doMoveFunction = DoMove));
        addMember(l, setBattleManagerFunction ?? (setBattleManagerFunction = SetBattleManager));
        addMember(l, setRotationFunction ?? (setRotationFunction = SetRotation));
        addMember(l, getMonsterInRangeFunction ?? (getMonsterInRangeFunction = GetMonsterInRange));
        // The getter slot is null, so onSkillDamageCallBack has only a setter on the Lua side; the
        // trailing true is passed for every property in this table.
        addMember(l, "onSkillDamageCallBack", null,
            setOnSkillDamageCallBackFunction ?? (setOnSkillDamageCallBackFunction = set_onSkillDamageCallBack), true);
        // Each property passes its Lua name, its getter and its setter. The name matches the C#
        // field even where the cached field's name differs, as bPause does below.
        addMember(l, "moveType",
            getMoveTypeFunction ?? (getMoveTypeFunction = get_moveType),
            setMoveTypeFunction ?? (setMoveTypeFunction = set_moveType), true);
        addMember(l, "destination",
            getDestinationFunction ?? (getDestinationFunction = get_destination),
            setDestinationFunction ?? (setDestinationFunction = set_destination), true);
        addMember(l, "bPause",
            getPauseFunction ?? (getPauseFunction = get_bPause),
            setPauseFunction ?? (setPauseFunction = set_bPause), true);
        addMember(l, "fixTime",
            getFixTimeFunction ?? (getFixTimeFunction = get_fixTime),
            setFixTimeFunction ?? (setFixTimeFunction = set_fixTime), true);
        // onFinish, like onSkillDamageCallBack, is registered with a setter only.
        addMember(l, "onFinish", null,
            setOnFinishFunction ?? (setOnFinishFunction = set_onFinish), true);
        addMember(l, "speed",
            getSpeedFunction ?? (getSpeedFunction = get_speed),
            setSpeedFunction ?? (setSpeedFunction = set_speed), true);
        addMember(l, "tarGo",
            getTarGoFunction ?? (getTarGoFunction = get_tarGo),
            setTarGoFunction ?? (setTarGoFunction = set_tarGo), true);
        addMember(l, "point1",
            getPoint1Function ?? (getPoint1Function = get_point1),
            setPoint1Function ?? (setPoint1Function = set_point1), true);
        addMember(l, "point2",
            getPoint2Function ?? (getPoint2Function = get_point2),
            setPoint2Function ?? (setPoint2Function = set_point2), true);
        addMember(l, "bAutoSetPoint",
            getAutoSetPointFunction ?? (getAutoSetPointFunction = get_bAutoSetPoint),
            setAutoSetPointFunction ?? (setAutoSetPointFunction = set_bAutoSetPoint), true);
        addMember(l, "bFixUpdate",
            getFixUpdateFunction ?? (getFixUpdateFunction = get_bFixUpdate),
            setFixUpdateFunction ?? (setFixUpdateFunction = set_bFixUpdate), true);
        addMember(l, "bSkill",
            getSkillFunction ?? (getSkillFunction = get_bSkill),
            setSkillFunction ?? (setSkillFunction = set_bSkill), true);
        addMember(l, "rangeX",
            getRangeXFunction ?? (getRangeXFunction = get_rangeX),
            setRangeXFunction ?? (setRangeXFunction = set_rangeX), true);
        addMember(l, "rangeY",
            getRangeYFunction ?? (getRangeYFunction = get_rangeY),
            setRangeYFunction ?? (setRangeYFunction = set_rangeY), true);
        // Builds the metatable for Battle2DMoveMono itself, with MonoBehaviour as the parent type.
        createTypeMetatable(l, null, typeof(Battle2DMoveMono), typeof(MonoBehaviour));
    }
}
