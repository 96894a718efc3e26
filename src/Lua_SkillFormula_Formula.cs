/*
 * Lets Lua build a skill formula: construct a Formula, get nodes from create by name, and attach
 * node trees through the set*Factor calls. Each setter takes self from slot 1 and its node from
 * slot 2, plus slot 3 for setExtraFactor, and returns only the success flag. What each factor does
 * with its node is left to Formula. create returns its result as the second value.
 */
using System;
using SLua;
using LuaInterface;

/// <summary>
/// The skill formula for Lua: create makes its nodes by name, the set*Factor calls wire the trees in.
/// </summary>
public class Lua_SkillFormula_Formula : LuaObject
{
    /// <summary>
    /// Parameterless constructor returning the flag and the new Formula.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l) {
        try {
            SkillFormula.Formula o = new SkillFormula.Formula();
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// The name in slot 2 is passed unchanged; whatever create returns for it is pushed as the
    /// second value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int create(IntPtr l) {
        try {
            SkillFormula.Formula self = (SkillFormula.Formula)checkSelf(l);
            string a1;
            checkType(l, 2, out a1);
            var ret = self.create(a1);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// The only setter with two nodes: slot 2 becomes the first parameter and slot 3 the second, so
    /// swapping them in Lua swaps them here.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int setExtraFactor(IntPtr l) {
        try {
            SkillFormula.Formula self = (SkillFormula.Formula)checkSelf(l);
            SkillFormula.FormulaNodeBase a1;
            checkType(l, 2, out a1);
            SkillFormula.FormulaNodeBase a2;
            checkType(l, 3, out a2);
            self.setExtraFactor(a1, a2);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// Slot 2 is read as FormulaNodeBase, so a node from any bound subclass, such as an Add or a
    /// Value, is accepted.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int setCounterFactor(IntPtr l) {
        try {
            SkillFormula.Formula self = (SkillFormula.Formula)checkSelf(l);
            SkillFormula.FormulaNodeBase a1;
            checkType(l, 2, out a1);
            self.setCounterFactor(a1);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// Same shape as setCounterFactor: one node from slot 2, forwarded, flag returned.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int setHitChanceFactor(IntPtr l) {
        try {
            SkillFormula.Formula self = (SkillFormula.Formula)checkSelf(l);
            SkillFormula.FormulaNodeBase a1;
            checkType(l, 2, out a1);
            self.setHitChanceFactor(a1);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int setDefenceFactor(IntPtr l) {
        try {
            SkillFormula.Formula self = (SkillFormula.Formula)checkSelf(l);
            SkillFormula.FormulaNodeBase a1;
            checkType(l, 2, out a1);
            self.setDefenceFactor(a1);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int setCritFactor(IntPtr l) {
        try {
            SkillFormula.Formula self = (SkillFormula.Formula)checkSelf(l);
            SkillFormula.FormulaNodeBase a1;
            checkType(l, 2, out a1);
            self.setCritFactor(a1);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// Also one node from slot 2; the call returns nothing to Lua but the flag.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int setFinalTouchFactor(IntPtr l) {
        try {
            SkillFormula.Formula self = (SkillFormula.Formula)checkSelf(l);
            SkillFormula.FormulaNodeBase a1;
            checkType(l, 2, out a1);
            self.setFinalTouchFactor(a1);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// Registers create and the six setters; no base type is passed, so besides its constructor
    /// Formula exposes only these.
    /// </summary>
    public static void reg(IntPtr l) {
        getTypeTable(l, "SkillFormula.Formula");
        addMember(l, create);
        addMember(l, setCounterFactor);
        addMember(l, setHitChanceFactor);
        addMember(l, setDefenceFactor);
        addMember(l, setCritFactor);
        addMember(l, setFinalTouchFactor);
        addMember(l, setExtraFactor);
        createTypeMetatable(l, constructor, typeof(SkillFormula.Formula));
    }
}
