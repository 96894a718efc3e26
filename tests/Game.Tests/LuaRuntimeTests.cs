using System;
using SLua;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class LuaRuntimeTests
{
    [Fact]
    public void ScriptMakesAndUsesABoundObjectAndHandsCSharpAFunction()
    {
        LuaState lua = Boot.StartLua();
        var args = (BattleEventArgs)lua.doString(@"
            local a = BattleEventArgs.GetOne()
            a.iData1 = 7
            a.iData2 = a.iData1 + 1
            a:SetID(42)
            asset.AssetManager:InstantiateForLua('Prefabs/Shadow', function(go) made = go end)
            return a");
        Assert.Equal(8, args.iData2);
        Assert.Equal(42u, args.GetID());
        Assert.True(Engine.RunUntil(() => lua["made"] != null, 30));
        Assert.Equal("Shadow(Clone)", ((GameObject)lua["made"]).name);
        Assert.Equal(8.0, lua.doString("return UnityEngine.Rendering.UVChannelFlags.UV3"));
        Exception e = Assert.Throws<Exception>(() => lua.doString("BattleEventArgs.GetOne():SetID('x')"));
        Assert.Contains(":1: arg 2 expect UInt32, got string", e.Message);
    }

    [Fact]
    public void SkillTableComesFromTheHerosFileOrElseFromTheFallbackHero()
    {
        Boot.StartLua();
        var skills = new battleClient.skillBehaviour.SkillBehaviourManager_2();
        Assert.Equal("SimpleAreaSkillBehaviour", skills.GetSkillLuaTable("31001", "3100101")["TemplateClass"]);
        Assert.Equal("MeleeSkillBehaviour", skills.GetSkillLuaTable("99999", "9999900")["TemplateClass"]);
    }
}
