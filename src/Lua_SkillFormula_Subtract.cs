/*
 * A parameterless constructor for SkillFormula.Subtract that returns true and the node to Lua, or
 * an error result when an exception is thrown.
 */
using System;
using SLua;
using LuaInterface;

/// <summary>
/// SkillFormula.Subtract for Lua: made by its constructor, used through FormulaNodeBase's members.
/// </summary>
public class Lua_SkillFormula_Subtract : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l) {
        try {
            SkillFormula.Subtract o = new SkillFormula.Subtract();
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// Registering the base type makes the shared node members usable on Subtract.
    /// </summary>
    public static void reg(IntPtr l) {
        getTypeTable(l, "SkillFormula.Subtract");
        createTypeMetatable(l, constructor, typeof(SkillFormula.Subtract), typeof(SkillFormula.FormulaNodeBase));
    }
}
