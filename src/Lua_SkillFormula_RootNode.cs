/*
 * Constructs SkillFormula.RootNode for Lua with no arguments and pushes the success flag followed
 * by the node; exceptions become an error result.
 */
using System;
using SLua;
using LuaInterface;

/// <summary>
/// SkillFormula.RootNode for Lua: made by its constructor, used through FormulaNodeBase's members.
/// </summary>
public class Lua_SkillFormula_RootNode : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l) {
        try {
            SkillFormula.RootNode o = new SkillFormula.RootNode();
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// The base type passed here lets the node use the members of FormulaNodeBase.
    /// </summary>
    public static void reg(IntPtr l) {
        getTypeTable(l, "SkillFormula.RootNode");
        createTypeMetatable(l, constructor, typeof(SkillFormula.RootNode), typeof(SkillFormula.FormulaNodeBase));
    }
}
