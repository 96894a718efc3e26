/*
 * Exposes the members shared by the formula node types bound here: setParams, addNode and value.
 * The subclass bindings name this type as their base, so a node made by any of their constructors
 * reaches these wrappers.
 */
using System;
using SLua;
using LuaInterface;

/// <summary>
/// A skill formula node for Lua: its params, its children (addNode returns the node, so adds chain) and its value.
/// </summary>
public class Lua_SkillFormula_FormulaNodeBase : LuaObject
{
    /// <summary>
    /// checkParams gathers every argument from slot 2 up into one object array, so
    /// node:setParams(1, "x", 2.5) passes three elements.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int setParams(IntPtr l) {
        try {
            SkillFormula.FormulaNodeBase self = (SkillFormula.FormulaNodeBase)checkSelf(l);
            object[] a1;
            checkParams(l, 2, out a1);
            self.setParams(a1);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// The child in slot 2 must be a FormulaNodeBase; addNode's result is pushed as the second
    /// value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int addNode(IntPtr l) {
        try {
            SkillFormula.FormulaNodeBase self = (SkillFormula.FormulaNodeBase)checkSelf(l);
            SkillFormula.FormulaNodeBase a1;
            checkType(l, 2, out a1);
            var ret = self.addNode(a1);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// Pushes the result of value() as the second return value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int value(IntPtr l) {
        try {
            SkillFormula.FormulaNodeBase self = (SkillFormula.FormulaNodeBase)checkSelf(l);
            var ret = self.value();
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// A null constructor means Lua cannot create a bare FormulaNodeBase, only its bound
    /// subclasses.
    /// </summary>
    public static void reg(IntPtr l) {
        getTypeTable(l, "SkillFormula.FormulaNodeBase");
        addMember(l, setParams);
        addMember(l, addNode);
        addMember(l, value);
        createTypeMetatable(l, null, typeof(SkillFormula.FormulaNodeBase));
    }
}
