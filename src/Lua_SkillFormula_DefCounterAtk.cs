/*
 * Constructs SkillFormula.DefCounterAtk for Lua with no arguments, returning the success flag and
 * the node, or an error result when construction throws.
 */
using System;
using SLua;
using LuaInterface;

/// <summary>
/// SkillFormula.DefCounterAtk for Lua: made by its constructor, used through FormulaNodeBase's members.
/// </summary>
public class Lua_SkillFormula_DefCounterAtk : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l) {
        try {
            SkillFormula.DefCounterAtk o = new SkillFormula.DefCounterAtk();
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// The base type passed here lets the node use FormulaNodeBase's setParams, addNode and value
    /// from Lua.
    /// </summary>
    public static void reg(IntPtr l) {
        getTypeTable(l, "SkillFormula.DefCounterAtk");
        createTypeMetatable(l, constructor, typeof(SkillFormula.DefCounterAtk), typeof(SkillFormula.FormulaNodeBase));
    }
}
