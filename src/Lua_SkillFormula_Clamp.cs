/*
 * A parameterless constructor for SkillFormula.Clamp: it returns true and the new node to Lua, or
 * an error result if the constructor throws.
 */
using System;
using SLua;
using LuaInterface;

/// <summary>
/// SkillFormula.Clamp for Lua: made by its constructor, used through FormulaNodeBase's members.
/// </summary>
public class Lua_SkillFormula_Clamp : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l) {
        try {
            SkillFormula.Clamp o = new SkillFormula.Clamp();
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// No members of its own are added; the base type FormulaNodeBase supplies setParams, addNode
    /// and value.
    /// </summary>
    public static void reg(IntPtr l) {
        getTypeTable(l, "SkillFormula.Clamp");
        createTypeMetatable(l, constructor, typeof(SkillFormula.Clamp), typeof(SkillFormula.FormulaNodeBase));
    }
}
