/*
 * Builds a SkillFormula.Add node when Lua calls the type; the wrapper returns two values, true and
 * the node, and a thrown exception is reported through error(l,e).
 */
using System;
using SLua;
using LuaInterface;

/// <summary>
/// SkillFormula.Add for Lua: made by its constructor, used through FormulaNodeBase's members.
/// </summary>
public class Lua_SkillFormula_Add : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l) {
        try {
            SkillFormula.Add o = new SkillFormula.Add();
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// The base type given here is what makes the shared node members usable on an Add node.
    /// </summary>
    public static void reg(IntPtr l) {
        getTypeTable(l, "SkillFormula.Add");
        createTypeMetatable(l, constructor, typeof(SkillFormula.Add), typeof(SkillFormula.FormulaNodeBase));
    }
}
