using System.Collections;
using System.Collections.Generic;
using battleBaseDefine;
using battleServer.player;
using UnityEngine;
using Xunit;

/// <summary>A 3D battle as the game sets one up: the program started, the battle scene and its window, the manager.</summary>
public static class BattleSetup
{
    public static Battle3DManager Start()
    {
        // The battle's event bus is static and outlives the engine's objects: handlers of an earlier test's managers go.
        ((IDictionary)typeof(BattleEventsManager).GetField("idEventCallback", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null)).Clear();
        Boot.Start();
        Engine.RunFrames(1);
        GameObject world = new GameObject("World");
        world.transform.SetParent(new GameObject("Scene").transform);
        GameObject win = (GameObject)Object.Instantiate(Resources.Load<GameObject>("UI/Battle3DSceneWin"), world.transform);
        win.GetComponent<Canvas>().worldCamera = Scene.StartUpScene._sceneCamera;
        Battle3DManager mgr = Battle3DManager.getInstance();
        mgr.Init3DBattle(0, "Prefabs/BattleWalkArea");
        Engine.RunFrames(1);
        return mgr;
    }

    public static PlayerSpawnInfo Info(int idEntity, int camp, int heroType, Vector3 pos, int hp = 1000, int atk = 100, int dodge = 0)
    {
        var attr = new Hashtable { { "cur_hp", hp }, { "hero_prop", 0 }, { "1", hp }, { "2", atk }, { "3", 0 }, { "4", 0 }, { "5", 0 }, { "6", 100 }, { "7", dodge } };
        foreach (string k in new[] { "8", "9", "10", "11", "12", "13", "20", "21", "22", "23", "24" }) attr[k] = 0;
        var skills = new Hashtable();
        for (int i = 0; i < 4; i++) { skills["skill" + i] = i < 3 ? heroType * 100 + i : 0; skills["skillLv" + i] = 1; }
        return new PlayerSpawnInfo { idEntity = idEntity, camp = camp, heroType = heroType, idModel = heroType, v3Pos = pos, v3Dir = pos + (camp == 1 ? Vector3.forward : Vector3.back), hashAttr = attr, hashSkills = skills };
    }

    /// <summary>Adds the units, preloads and creates them (one a frame), as Lua does before the fight.</summary>
    public static void Spawn(Battle3DManager mgr, params PlayerSpawnInfo[] infos)
    {
        foreach (PlayerSpawnInfo info in infos) mgr.addPlayer(info);
        mgr.Step1_StartPreload();
        mgr.Step2_CreatPlayers();
        Engine.RunFrames(infos.Length + 2);
    }
}

[Collection("Engine")]
public class BattleClientTests
{
    [Fact]
    public void TwoCampsFightUntilOneIsDead()
    {
        Battle3DManager mgr = BattleSetup.Start();
        BattleSetup.Spawn(mgr, BattleSetup.Info(1, 1, 31001, new Vector3(0, 0, 0), hp: 3000, atk: 300), BattleSetup.Info(2, 2, 32005, new Vector3(0, 0, 8), hp: 500, atk: 50));
        mgr.Step3_StartBattleAI();
        Assert.True(Engine.RunUntil(() => mgr.PlayerDataMgr.getVictoryCamp() != EUserCamp.eNone, 3000));
        Assert.Equal(EUserCamp.eCamp1, mgr.PlayerDataMgr.getVictoryCamp());
    }
}
