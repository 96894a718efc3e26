/*
 * Lua gets a SkillFormula.RandomInt node from this parameterless constructor; true and the node
 * are pushed, or a thrown exception is returned through error(l,e).
 */
using System;
using SLua;
using LuaInterface;

/// <summary>
/// SkillFormula.RandomInt for Lua: made by its constructor, used through FormulaNodeBase's members.
/// </summary>
public class Lua_SkillFormula_RandomInt : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l) {
        try {
            SkillFormula.RandomInt o = new SkillFormula.RandomInt();
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// With FormulaNodeBase as base, setParams, addNode and value are available on RandomInt.
    /// </summary>
    public static void reg(IntPtr l) {
        getTypeTable(l, "SkillFormula.RandomInt");
        createTypeMetatable(l, constructor, typeof(SkillFormula.RandomInt), typeof(SkillFormula.FormulaNodeBase));
    }
}
