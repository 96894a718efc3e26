/*
 * Makes a SkillFormula.Random01 node for Lua with no arguments, returning the flag and the node,
 * or an error result on an exception.
 */
using System;
using SLua;
using LuaInterface;

/// <summary>
/// SkillFormula.Random01 for Lua: made by its constructor, used through FormulaNodeBase's members.
/// </summary>
public class Lua_SkillFormula_Random01 : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l) {
        try {
            SkillFormula.Random01 o = new SkillFormula.Random01();
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// Only the constructor is added; node calls come from FormulaNodeBase as the base type.
    /// </summary>
    public static void reg(IntPtr l) {
        getTypeTable(l, "SkillFormula.Random01");
        createTypeMetatable(l, constructor, typeof(SkillFormula.Random01), typeof(SkillFormula.FormulaNodeBase));
    }
}
