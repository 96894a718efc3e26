using System.Collections;
using System.Collections.Generic;
using battleBaseDefine;
using battleServer.database;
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
        Assert.True(Engine.RunUntil(() => Utils.Singleton<sluaAux.luaSvrManager>.getInstance().luaSvr != null, 100));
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

    /// <summary>Adds the units, preloads and creates them (one a frame), as Lua does before the fight; with the fight started and the AI off.</summary>
    public static void Ready(Battle3DManager mgr, params PlayerSpawnInfo[] infos)
    {
        Spawn(mgr, infos);
        mgr.Step3_StartBattleAI();
        mgr.AICenter.EnableAI = false;
    }

    /// <summary>The uuid of a fighter's skill in its slot.</summary>
    public static int Skill(Battle3DManager mgr, int idPlayer, int slot) { return mgr.PlayerDataMgr.getPlayerData(idPlayer).SkillList[slot]; }

    public static float Hp(Battle3DManager mgr, int idPlayer) { return mgr.PlayerDataMgr.getPlayerData(idPlayer).getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_CURRENT_HP); }

    /// <summary>Asks the rules to apply a skill's effects of a stage to a target, as a hit area or a behaviour does.</summary>
    public static void Hit(Battle3DManager mgr, int uuidSkill, int idTarget, ESkillStage stage = ESkillStage.eEnd)
    {
        BattleEventArgs args = BattleEventArgs.GetOne();
        args.iData1 = uuidSkill;
        args.iData2 = idTarget;
        args.skillStage = stage;
        BattleEventsManager.CallEvent(BattleEventID.SKILL_ADD_HIT_TARGET_REQUEST, args);
        Engine.RunFrames(3);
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
        var dead = new List<int>();
        BattleEventsManager.RegisterEvent(BattleEventID.PLAYER_DEAD, a => dead.Add(a.iData1));
        mgr.Step3_StartBattleAI();
        // The AI walks each into its skills' range (8 apart at the start).
        Assert.True(Engine.RunUntil(() => mgr.PlayerDataMgr.getVictoryCamp() != EUserCamp.eNone, 3000));
        Assert.Equal(EUserCamp.eCamp1, mgr.PlayerDataMgr.getVictoryCamp());
        Engine.RunFrames(5);
        Assert.Equal(new[] { 2 }, dead);
        Assert.True(mgr.PlayerDataMgr.getPlayerData(2).isDead());
        Assert.True(Vector3.Distance(Vector3.zero, mgr.BattlePlayerMgr.getPlayerCtrl(1).transform.position) > 1f);
    }

    [Fact]
    public void TargetIsTheNearestEnemyKeptWhileAliveOrTheNearestInASector()
    {
        // 1 faces +z; its friend 2 stands nearest (never chosen), enemy 3 behind it, enemy 4 ahead.
        Battle3DManager mgr = BattleSetup.Start();
        BattleSetup.Ready(mgr, BattleSetup.Info(1, 1, 31001, Vector3.zero), BattleSetup.Info(2, 1, 31010, new Vector3(0, 0, 1)),
            BattleSetup.Info(3, 2, 32005, new Vector3(-3, 0, -1)), BattleSetup.Info(4, 2, 32001, new Vector3(0, 0, 5)));
        var players = mgr.BattlePlayerMgr;
        Assert.Equal(3, players.getNearestTargetPlayer(1, ETargetSelectType.eEnemy));
        Assert.Equal(4, players.getNearestTargetInSector(1, ETargetSelectType.eEnemy, EBattlePlayerType.eNone, 9999f, 90f));
        players.getPlayerCtrl(4).transform.position = new Vector3(0, 0, 2);
        Assert.Equal(3, players.getNearestTargetPlayer(1, ETargetSelectType.eEnemy));
        mgr.PlayerDataMgr.manualKillPlayer(3);
        Assert.Equal(4, players.getNearestTargetPlayer(1, ETargetSelectType.eEnemy));
    }

    [Fact]
    public void ProjectileFliesToItsTargetAndHitsOnArrival()
    {
        Battle3DManager mgr = BattleSetup.Start();
        BattleSetup.Ready(mgr, BattleSetup.Info(1, 1, 31010, Vector3.zero), BattleSetup.Info(2, 2, 32005, new Vector3(0, 0, 3)));
        var path = new List<Vector3>();
        battleClient.skillBehaviour.SkillBehaviourBase.sendSkillNextStageReqStatic(BattleSetup.Skill(mgr, 1, 0), ESkillStage.eNone);
        Assert.True(Engine.RunUntil(() =>
        {
            var bullet = Object.FindObjectOfType<battleClient.skillBehaviour.TrajectoryAreaBehaviour>();
            if (bullet != null) path.Add(bullet.transform.position);
            return BattleSetup.Hp(mgr, 2) < 1000f;
        }, 120));
        // It leaves the caster and is by the target (3 ahead, its box half a unit wide) when the hit comes.
        Assert.True(path.Count > 2 && path[0].z < 0.5f);
        Assert.True(path[path.Count - 1].z > 1.5f);
    }

    [Fact]
    public void SweepHitsWhatStandsInsideItsSectorOnly()
    {
        // The 90 degree sector of radius 4 opens forward from the nearest enemy (2): 3 stands in it, 4 behind it, 5 beyond it.
        Battle3DManager mgr = BattleSetup.Start();
        BattleSetup.Ready(mgr, BattleSetup.Info(1, 1, 31001, Vector3.zero), BattleSetup.Info(2, 2, 32005, new Vector3(0, 0, 2)),
            BattleSetup.Info(3, 2, 32001, new Vector3(0.5f, 0, 4.5f)), BattleSetup.Info(4, 2, 32001, new Vector3(2.5f, 0, 0.5f)), BattleSetup.Info(5, 2, 32001, new Vector3(0, 0, 7)));
        battleClient.skillBehaviour.SkillBehaviourBase.sendSkillNextStageReqStatic(BattleSetup.Skill(mgr, 1, 1), ESkillStage.eNone);
        Engine.RunFrames(90);
        Assert.True(BattleSetup.Hp(mgr, 3) < 1000f);
        Assert.Equal(1000f, BattleSetup.Hp(mgr, 4));
        Assert.Equal(1000f, BattleSetup.Hp(mgr, 5));
    }
}

[Collection("Engine")]
public class BattleRulesTests
{
    [Fact]
    public void FighterIsMadeFromItsSpawnInfo()
    {
        Battle3DManager mgr = BattleSetup.Start();
        BattleSetup.Spawn(mgr, BattleSetup.Info(1, 1, 31001, Vector3.zero, hp: 800, atk: 120));
        PlayerDataBase data = mgr.PlayerDataMgr.getPlayerData(1);
        Assert.Equal(800f, data.getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_HP_MAX));
        Assert.Equal(120f, data.getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_ATK));
        Assert.Equal(EUserCamp.eCamp1, data.UserCamp);
        Assert.Equal(new[] { 3100100, 3100101, 3100102 }, data.SkillList.ConvertAll(u => mgr.SkillDynDataMgr.getSkillDynObj(u).idSkillType));
        var ctrl = mgr.BattlePlayerMgr.getPlayerCtrl(1);
        Assert.Equal(3, ctrl.GetComponents<battleClient.skillBehaviour.SkillBehaviourBase>().Length);
        Assert.IsType<battleClient.skillBehaviour.MeleeSkillBehaviour>(mgr.SkillBehaviourMgr2.getSkillBehaviourObjectByUUID(data.SkillList[0]));
        Assert.NotNull(ctrl.GetComponent<UnityEngine.AI.NavMeshAgent>());
        Assert.NotNull(ctrl.transform.Find("Model/bp_overhead"));
    }

    [Fact]
    public void SkillRunsItsStagesInOrderThenCoolsDown()
    {
        Battle3DManager mgr = BattleSetup.Start();
        BattleSetup.Ready(mgr, BattleSetup.Info(1, 1, 31001, Vector3.zero), BattleSetup.Info(2, 2, 32005, new Vector3(0, 0, 2)));
        int uuid = BattleSetup.Skill(mgr, 1, 0);
        var stages = new List<string>();
        foreach (string name in new[] { "SKILL_START", "SKILL_SING_START", "SKILL_CAST_START", "SKILL_TRAJ_START", "SKILL_END" })
            BattleEventsManager.RegisterEvent((uint)typeof(BattleEventID).GetField(name).GetValue(null), a => { if (a.skillDyn != null && a.skillDyn.UUID == uuid) stages.Add(name); });
        mgr.SkillBehaviourMgr2.getSkillBehaviourObjectByUUID(uuid).setTarget(2);
        battleClient.skillBehaviour.SkillBehaviourBase.sendSkillNextStageReqStatic(uuid, ESkillStage.eNone);
        Assert.True(Engine.RunUntil(() => stages.Count == 5, 300));
        Assert.Equal(new[] { "SKILL_START", "SKILL_SING_START", "SKILL_CAST_START", "SKILL_TRAJ_START", "SKILL_END" }, stages);
        Assert.True(BattleSetup.Hp(mgr, 2) < 1000f);
        var skill = mgr.SkillDynDataMgr.getSkillDynObj(uuid);
        Assert.True(skill.isCoolingDown());
        Assert.True(Engine.RunUntil(() => !skill.isCoolingDown(), 60));
    }

    [Fact]
    public void HitRequestDamagesByTheFormulaTreeOrTheNativeFormula()
    {
        Battle3DManager mgr = BattleSetup.Start();
        BattleSetup.Ready(mgr, BattleSetup.Info(1, 1, 31001, Vector3.zero, atk: 100), BattleSetup.Info(2, 2, 32005, new Vector3(0, 0, 2)));
        int uuid = BattleSetup.Skill(mgr, 1, 0);
        BattleSetup.Hit(mgr, uuid, 2);
        Assert.Equal(900f, BattleSetup.Hp(mgr, 2));
        // Defence factor 100 / (100 + the defender's defence 103): half the damage at defence 100.
        SkillFormula.Formula f = mgr.SkillFormula;
        SkillFormula.FormulaNodeBase hundred = f.create("Value"), again = f.create("Value"), def = f.create("GetProperty");
        hundred.setParams(new object[] { 100 }); again.setParams(new object[] { 100 }); def.setParams(new object[] { 1, 103 });
        f.setDefenceFactor(f.create("Divide").addNode(hundred).addNode(f.create("Add").addNode(again).addNode(def)));
        mgr.PlayerDataMgr.getPlayerData(2).setAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_DEF, 100f);
        BattleSetup.Hit(mgr, uuid, 2);
        Assert.Equal(850f, BattleSetup.Hp(mgr, 2));
        mgr.switchSkillFormula(0);
        BattleSetup.Hit(mgr, uuid, 2);
        Assert.True(BattleSetup.Hp(mgr, 2) < 850f);
    }

    [Fact]
    public void StunStopsMovingShowsItsEffectAndWearsOff()
    {
        Battle3DManager mgr = BattleSetup.Start();
        BattleSetup.Ready(mgr, BattleSetup.Info(1, 1, 31001, Vector3.zero), BattleSetup.Info(2, 2, 32005, new Vector3(0, 0, 2)));
        mgr.MagicEffectDataMgr.getMagicEffectDataByTypeID(310010102).nProbablity = 100;
        BattleSetup.Hit(mgr, BattleSetup.Skill(mgr, 1, 1), 2);
        PlayerDataBase target = mgr.PlayerDataMgr.getPlayerData(2);
        var ctrl = mgr.BattlePlayerMgr.getPlayerCtrl(2);
        Assert.False(target.canMove());
        ctrl.runToTargetPosition(new Vector3(5, 0, 2));
        Engine.RunFrames(10);
        Assert.Equal(new Vector3(0, 0, 2), ctrl.transform.position);
        Assert.NotNull(ctrl.ModelData.getBp("bp_overhead").Find("bp_overhead_xuanyun(Clone)"));
        Assert.True(Engine.RunUntil(() => target.canMove(), 60));
        Engine.RunFrames(1);
        Assert.Null(ctrl.ModelData.getBp("bp_overhead").Find("bp_overhead_xuanyun(Clone)"));
    }
}
