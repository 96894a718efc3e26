using System;
using System.IO;
using SLua;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class LuaRuntimeTests
{
    [Fact]
    public void StartRunsTheEntryScriptAndScriptsReachTheBindings()
    {
        LuaState lua = Boot.StartLua();
        Assert.Equal(true, lua["package.loaded." + ClientDefine.LUA_ENTRY]);
        Assert.Equal(8.0, lua.doString("return UnityEngine.Rendering.UVChannelFlags.UV3"));
        Assert.Same(sluaAux.luaSvrManager.getInstance().luaSvr, lua.doString("return sluaAux.luaSvrManager.luaSvr"));
        Exception e = Assert.Throws<Exception>(() => lua.doString("sluaAux.luaSvrManager:loadSkillLuaFile({}, '')"));
        Assert.Contains(":1: arg 2 expect String, got table", e.Message);
    }

    [Fact]
    public void SkillFileLoadsAsAModuleTableAndAMissingOneIsFalse()
    {
        Boot.StartLua();
        string data = Path.Combine(Boot.Persistent, "data");
        Directory.CreateDirectory(Path.Combine(data, "luaScripts/mono/Battle3DSkill"));
        File.WriteAllText(Path.Combine(data, "luaScripts/mono/Battle3DSkill/hero3d_1.lua"),
            "return { [3101001] = { TemplateClass = 'MeleeSkillBehaviour', PreloadEffectList = { 'e1' } } }");
        Engine.Configure(data, Boot.Persistent);
        var manager = sluaAux.luaSvrManager.getInstance();

        Assert.True(manager.loadSkillLuaFile("mono/Battle3DSkill/hero3d_1.lua", string.Empty));
        Assert.False(manager.loadSkillLuaFile("mono/Battle3DSkill/hero3d_2.lua", string.Empty));
        LuaTable hero = manager.getLuaModuleData("hero3d_1");
        var pair = (LuaTable.TablePair)Assert.Single(hero);
        Assert.Equal("3101001", pair.key.ToString());
        Assert.Equal("MeleeSkillBehaviour", ((LuaTable)pair.value)["TemplateClass"]);
    }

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
        Exception e = Assert.Throws<Exception>(() => lua.doString("BattleEventArgs.GetOne():SetID('x')"));
        Assert.Contains("arg 2", e.Message);
    }
}
