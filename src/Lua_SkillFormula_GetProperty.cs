/*
 * Creates a SkillFormula.GetProperty node from Lua without arguments, pushing the success flag and
 * the node, or returning an error result if the constructor throws.
 */
using System;
using SLua;
using LuaInterface;

/// <summary>
/// SkillFormula.GetProperty for Lua: made by its constructor, used through FormulaNodeBase's members.
/// </summary>
public class Lua_SkillFormula_GetProperty : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l) {
        try {
            SkillFormula.GetProperty o = new SkillFormula.GetProperty();
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// Naming FormulaNodeBase as base lets GetProperty use setParams, addNode and value without
    /// registering them here.
    /// </summary>
    public static void reg(IntPtr l) {
        getTypeTable(l, "SkillFormula.GetProperty");
        createTypeMetatable(l, constructor, typeof(SkillFormula.GetProperty), typeof(SkillFormula.FormulaNodeBase));
    }
}
