/*
 * Lua builds a SkillFormula.If node through this parameterless constructor, which returns true and
 * the node or an error result on an exception.
 */
using System;
using SLua;
using LuaInterface;

/// <summary>
/// SkillFormula.If for Lua: made by its constructor, used through FormulaNodeBase's members.
/// </summary>
public class Lua_SkillFormula_If : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l) {
        try {
            SkillFormula.If o = new SkillFormula.If();
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// Only the constructor is bound; the base type supplies the node calls.
    /// </summary>
    public static void reg(IntPtr l) {
        getTypeTable(l, "SkillFormula.If");
        createTypeMetatable(l, constructor, typeof(SkillFormula.If), typeof(SkillFormula.FormulaNodeBase));
    }
}
