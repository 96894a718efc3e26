/*
 * Creates a SkillFormula.Ceil node for Lua with no arguments and pushes the success flag followed
 * by the node; exceptions are returned through error(l,e).
 */
using System;
using SLua;
using LuaInterface;

/// <summary>
/// SkillFormula.Ceil for Lua: made by its constructor, used through FormulaNodeBase's members.
/// </summary>
public class Lua_SkillFormula_Ceil : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l) {
        try {
            SkillFormula.Ceil o = new SkillFormula.Ceil();
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// With FormulaNodeBase as base, the shared node calls resolve for Ceil without being
    /// registered again.
    /// </summary>
    public static void reg(IntPtr l) {
        getTypeTable(l, "SkillFormula.Ceil");
        createTypeMetatable(l, constructor, typeof(SkillFormula.Ceil), typeof(SkillFormula.FormulaNodeBase));
    }
}
