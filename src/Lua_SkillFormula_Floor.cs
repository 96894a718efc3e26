/*
 * Makes a SkillFormula.Floor node for Lua with no arguments; the wrapper pushes true and the node,
 * or turns a thrown exception into an error result.
 */
using System;
using SLua;
using LuaInterface;

/// <summary>
/// SkillFormula.Floor for Lua: made by its constructor, used through FormulaNodeBase's members.
/// </summary>
public class Lua_SkillFormula_Floor : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l) {
        try {
            SkillFormula.Floor o = new SkillFormula.Floor();
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// Only the constructor is bound; the shared node members come from the FormulaNodeBase base
    /// type.
    /// </summary>
    public static void reg(IntPtr l) {
        getTypeTable(l, "SkillFormula.Floor");
        createTypeMetatable(l, constructor, typeof(SkillFormula.Floor), typeof(SkillFormula.FormulaNodeBase));
    }
}
