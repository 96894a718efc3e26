/*
 * Constructs SkillFormula.Lookup for Lua with no arguments; the success flag and the node are
 * pushed, and an exception becomes an error result.
 */
using System;
using SLua;
using LuaInterface;

/// <summary>
/// SkillFormula.Lookup for Lua: made by its constructor, used through FormulaNodeBase's members.
/// </summary>
public class Lua_SkillFormula_Lookup : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l) {
        try {
            SkillFormula.Lookup o = new SkillFormula.Lookup();
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// The FormulaNodeBase base type gives this node the shared setParams, addNode and value calls.
    /// </summary>
    public static void reg(IntPtr l) {
        getTypeTable(l, "SkillFormula.Lookup");
        createTypeMetatable(l, constructor, typeof(SkillFormula.Lookup), typeof(SkillFormula.FormulaNodeBase));
    }
}
