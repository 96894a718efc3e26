/*
 * Runs Lua against the bound C# types after a full start-up. The tests create and change bound
 * objects, pass Lua functions to C# as callbacks, read enums and value types, check overload
 * choice on unbound Unity types and the error texts of failed argument checks, and look up skill
 * tables with a fallback hero. Prefabs are created asynchronously, so tests that create them run
 * frames with Engine.RunUntil until the callback has set a Lua global.
 */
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
        // The script returns the bound object itself, which arrives in C# as the same type.
        var args = (BattleEventArgs)lua.doString(@"
            local a = BattleEventArgs.GetOne()
            a.iData1 = 7
            a.iData2 = a.iData1 + 1
            a:SetID(42)
            asset.AssetManager:InstantiateForLua('Prefabs/Shadow', function(go) made = go end)
            return a");
        Assert.Equal(8, args.iData2);
        // SetID takes a UInt32, so the id reads back as 42u.
        Assert.Equal(42u, args.GetID());
        // The callback runs on a later frame, and up to 30 frames are run while waiting for it.
        Assert.True(Engine.RunUntil(() => lua["made"] != null, 30));
        Assert.Equal("Shadow(Clone)", ((GameObject)lua["made"]).name);
        // UV3 is the value 8 of a flags enum, and Lua sees it as the number 8.0.
        Assert.Equal(8.0, lua.doString("return UnityEngine.Rendering.UVChannelFlags.UV3"));
        Exception e = Assert.Throws<Exception>(() => lua.doString("BattleEventArgs.GetOne():SetID('x')"));
        // The message gives the chunk line, the argument position, the expected type and the Lua
        // type that was received.
        Assert.Contains(":1: arg 2 expect UInt32, got string", e.Message);
    }

    [Fact]
    public void EntryScriptReadsValueTypesAndMovesAnObjectToAPositionItChanged()
    {
        // The given script becomes the entry script, and the globals it sets are read back through
        // the state's indexer.
        LuaState lua = Boot.StartLua(@"
            sceneType = Scene.GameSceneManager:GetSceneConfig('MainScene').nType
            screenWidth = UtilTools.GetScreenSize().x
            asset.AssetManager:InstantiateForLua('Prefabs/Shadow', function(go)
              local p = go.transform.position
              p.x, p.y = p.x + 3, 2
              iTween.MoveTo(go, iTween.Hash('position', p, 'time', 0.5))
              shadow = go
            end)");
        Assert.Equal((double)Utils.Singleton<Scene.GameSceneManager>.getInstance().GetSceneConfig("MainScene").nType, lua["sceneType"]);
        Assert.Equal((double)Screen.width, lua["screenWidth"]);
        Assert.True(Engine.RunUntil(() => lua["shadow"] != null, 30));
        // Sixty frames outlast the 0.5 s move, so the object has arrived by the time it is
        // checked.
        Engine.RunFrames(60);
        // The result (3, 2, 0) shows the instance began at the origin and that the changed p was
        // the position moved to.
        Assert.Equal(new Vector3(3, 2, 0), ((GameObject)lua["shadow"]).transform.position);
    }

    [Fact]
    public void UnboundObjectTakesTheOverloadItsArgumentsFitAndRefusesWhatItLacks()
    {
        // Each instance is created inside the previous one's callback, so all three exist when the
        // parenting runs.
        LuaState lua = Boot.StartLua(@"
            local assets = asset.AssetManager
            assets:InstantiateForLua('Prefabs/Shadow', function(parent)
              parent.transform.position = {x = 10, y = 0, z = 0}
              assets:InstantiateForLua('Prefabs/Shadow', function(a)
                assets:InstantiateForLua('Prefabs/Shadow', function(b)
                  a.transform:SetParent(parent.transform)
                  b.transform:SetParent(parent.transform, false)
                  worldKept, localKept = a.transform.position.x, b.transform.position.x
                  ok, unknownSet = pcall(function() a.nothing = 1 end)
                  ok, wrongArgs = pcall(function() a:SetActive('yes') end)
                end)
              end)
            end)");
        // wrongArgs is the last global set, so once it is non-null every other global has been set
        // as well.
        Assert.True(Engine.RunUntil(() => lua["wrongArgs"] != null, 30));
        // SetParent with one argument keeps world position, so a stays at x 0; with false it keeps
        // local position, so b takes on the parent's x of 10.
        Assert.Equal(0.0, lua["worldKept"]);
        Assert.Equal(10.0, lua["localKept"]);
        Assert.Contains("no member nothing to set on GameObject", (string)lua["unknownSet"]);
        Assert.Contains("no method SetActive of GameObject takes these 1 arguments", (string)lua["wrongArgs"]);
    }

    [Fact]
    public void MissingBoolArgumentIsRefusedAndTheSavedOrdersStay()
    {
        LuaState lua = Boot.StartLua(@"
            Scene.StartUpScene.IOSPay_AddOrderNum('t1', 'o1', 'p1')
            saved, refused = pcall(Scene.StartUpScene.IOSPay_SaveOrder)");
        // The call with no argument fails the Boolean check, and the order added just before stays
        // saved in PlayerPrefs.
        Assert.Contains("arg 1 expect Boolean, got no value", (string)lua["refused"]);
        Assert.Equal("t1|o1|p1;", PlayerPrefs.GetString("IOSPayOrders", ""));
    }

    [Fact]
    public void SkillTableComesFromTheHerosFileOrElseFromTheFallbackHero()
    {
        Boot.StartLua();
        var skills = new battleClient.skillBehaviour.SkillBehaviourManager_2();
        // Hero 31001 has its own skill file, while 99999 falls back to another hero's table, whose
        // template is MeleeSkillBehaviour.
        Assert.Equal("SimpleAreaSkillBehaviour", skills.GetSkillLuaTable("31001", "3100101")["TemplateClass"]);
        Assert.Equal("MeleeSkillBehaviour", skills.GetSkillLuaTable("99999", "9999900")["TemplateClass"]);
    }
}
