/*
 * Gives Lua a parameterless constructor for SkillFormula.AtkCounterDef that returns true and the
 * new node, or an error result if construction throws.
 */
using System;
using SLua;
using LuaInterface;

/// <summary>
/// SkillFormula.AtkCounterDef for Lua: made by its constructor, used through FormulaNodeBase's members.
/// </summary>
public class Lua_SkillFormula_AtkCounterDef : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l) {
        try {
            SkillFormula.AtkCounterDef o = new SkillFormula.AtkCounterDef();
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// Only the constructor is registered; setParams, addNode and value reach this node through
    /// FormulaNodeBase as its base type.
    /// </summary>
    public static void reg(IntPtr l) {
        getTypeTable(l, "SkillFormula.AtkCounterDef");
        createTypeMetatable(l, constructor, typeof(SkillFormula.AtkCounterDef), typeof(SkillFormula.FormulaNodeBase));
    }
}
