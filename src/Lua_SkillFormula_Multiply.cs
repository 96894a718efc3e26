/*
 * A parameterless constructor for SkillFormula.Multiply: Lua receives true and the new node, or an
 * error result if construction throws.
 */
using System;
using SLua;
using LuaInterface;

/// <summary>
/// SkillFormula.Multiply for Lua: made by its constructor, used through FormulaNodeBase's members.
/// </summary>
public class Lua_SkillFormula_Multiply : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l) {
        try {
            SkillFormula.Multiply o = new SkillFormula.Multiply();
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// Registered with FormulaNodeBase as base so the shared node members apply to Multiply.
    /// </summary>
    public static void reg(IntPtr l) {
        getTypeTable(l, "SkillFormula.Multiply");
        createTypeMetatable(l, constructor, typeof(SkillFormula.Multiply), typeof(SkillFormula.FormulaNodeBase));
    }
}
