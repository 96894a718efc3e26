/*
 * Creates a SkillFormula.Sequence node for Lua without arguments, pushing true and the node, or an
 * error result if construction throws.
 */
using System;
using SLua;
using LuaInterface;

/// <summary>
/// SkillFormula.Sequence for Lua: made by its constructor, used through FormulaNodeBase's members.
/// </summary>
public class Lua_SkillFormula_Sequence : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l) {
        try {
            SkillFormula.Sequence o = new SkillFormula.Sequence();
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// FormulaNodeBase as base supplies setParams, addNode and value; nothing else is registered.
    /// </summary>
    public static void reg(IntPtr l) {
        getTypeTable(l, "SkillFormula.Sequence");
        createTypeMetatable(l, constructor, typeof(SkillFormula.Sequence), typeof(SkillFormula.FormulaNodeBase));
    }
}
