/*
 * Builds a SkillFormula.Value node for Lua with no arguments; the flag and the node are pushed,
 * and an exception is returned through error(l,e).
 */
using System;
using SLua;
using LuaInterface;

/// <summary>
/// SkillFormula.Value for Lua: made by its constructor, used through FormulaNodeBase's members.
/// </summary>
public class Lua_SkillFormula_Value : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l) {
        try {
            SkillFormula.Value o = new SkillFormula.Value();
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// Only the constructor is bound; the node members come from FormulaNodeBase as its base.
    /// </summary>
    public static void reg(IntPtr l) {
        getTypeTable(l, "SkillFormula.Value");
        createTypeMetatable(l, constructor, typeof(SkillFormula.Value), typeof(SkillFormula.FormulaNodeBase));
    }
}
