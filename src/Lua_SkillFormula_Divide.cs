/*
 * Lua gets a SkillFormula.Divide node from this parameterless constructor: true, then the node, or
 * an error result if an exception is thrown.
 */
using System;
using SLua;
using LuaInterface;

/// <summary>
/// SkillFormula.Divide for Lua: made by its constructor, used through FormulaNodeBase's members.
/// </summary>
public class Lua_SkillFormula_Divide : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l) {
        try {
            SkillFormula.Divide o = new SkillFormula.Divide();
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// Registering FormulaNodeBase as base makes its three members reachable from a Divide node.
    /// </summary>
    public static void reg(IntPtr l) {
        getTypeTable(l, "SkillFormula.Divide");
        createTypeMetatable(l, constructor, typeof(SkillFormula.Divide), typeof(SkillFormula.FormulaNodeBase));
    }
}
