/*
 * Constructs SkillFormula.Abs from Lua with no arguments; the new node is pushed after the success
 * flag, and any exception from the constructor goes back through error(l,e).
 */
using System;
using SLua;
using LuaInterface;

/// <summary>
/// SkillFormula.Abs for Lua: made by its constructor, used through FormulaNodeBase's members.
/// </summary>
public class Lua_SkillFormula_Abs : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l) {
        try {
            SkillFormula.Abs o = new SkillFormula.Abs();
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// Naming FormulaNodeBase as base lets setParams, addNode and value be found for this node
    /// through the base metatable.
    /// </summary>
    public static void reg(IntPtr l) {
        getTypeTable(l, "SkillFormula.Abs");
        createTypeMetatable(l, constructor, typeof(SkillFormula.Abs), typeof(SkillFormula.FormulaNodeBase));
    }
}
