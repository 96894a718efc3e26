using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using battleBaseDefine;
using battleServer.database;
using battleServer.player;
using UnityEngine;
using Xunit;

/// <summary>A 3D battle as the game sets one up: the program started, the battle scene and its window, the manager.</summary>
public static class BattleSetup
{
    /// <summary>The program started on a copy of Assets/ (a fresh one unless given) whose Lua entry script is the given one (after the shipped main.lua).</summary>
    public static SLua.LuaState Entry(string script, string assets = null)
    {
        // The battle's event bus is static and outlives the engine's objects: handlers of an earlier test's managers go.
        ((IDictionary)typeof(BattleEventsManager).GetField("idEventCallback", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null)).Clear();
        Boot.Start(Boot.SetEntry(assets ?? Boot.CopyAssets(), "require('main')\n" + script));
        Boot.RunStartUp();
        return sluaAux.luaSvrManager.getInstance().luaSvr.luaState;
    }

    /// <summary>The program started, its entry script switching to the battle scene.</summary>
    public static void Scene(string assets = null)
    {
        Entry("Scene.GameSceneManager:ChangeToScene('Battle3DScene')", assets);
        Assert.True(Engine.RunUntil(() => global::Scene.GameSceneManager.sCurSenceName == "Battle3DScene"));
    }

    public static Battle3DManager Start(string assets = null)
    {
        Scene(assets);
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

    // 1 (camp 1, attack 100) and 2 (camp 2) face each other, 2 apart, the fight on and the AI off.
    public static Battle3DManager Duel(int dodge = 0)
    {
        Battle3DManager mgr = Start();
        Ready(mgr, Info(1, 1, 31001, Vector3.zero), Info(2, 2, 32005, new Vector3(0, 0, 2), dodge: dodge));
        return mgr;
    }

    /// <summary>The uuid of a fighter's skill in its slot.</summary>
    public static int Skill(Battle3DManager mgr, int idPlayer, int slot) { return mgr.PlayerDataMgr.getPlayerData(idPlayer).SkillList[slot]; }

    public static float Hp(Battle3DManager mgr, int idPlayer) { return mgr.PlayerDataMgr.getPlayerData(idPlayer).getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_CURRENT_HP); }

    /// <summary>Asks the rules to apply a skill's effects of a stage to a target (0: the caster's own), as a hit area or a behaviour does.</summary>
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
    public void TargetIsTheNearestEnemyKeptWhileAliveOrTheNearestInASector()
    {
        // 1 faces +z; its friend 2 stands nearest (never chosen), enemy 3 behind it, enemy 4 ahead.
        Battle3DManager mgr = BattleSetup.Start();
        BattleSetup.Ready(mgr, BattleSetup.Info(1, 1, 31001, Vector3.zero), BattleSetup.Info(2, 1, 31010, new Vector3(0, 0, 1)),
            BattleSetup.Info(3, 2, 32005, new Vector3(-3, 0, -1)), BattleSetup.Info(4, 2, 32001, new Vector3(0, 0, 5)));
        var players = mgr.BattlePlayerMgr;
        Assert.Equal(3, players.getNearestTargetPlayer(1, ETargetSelectType.eEnemy));
        Assert.Equal(4, players.getNearestTargetInSector(1, ETargetSelectType.eEnemy, EBattlePlayerType.eNone, 9999f, 90f));
        Assert.Equal(4, players.getNearestTargetInSector(1, ETargetSelectType.eEnemyFire, EBattlePlayerType.eNone, 9999f, 90f));
        players.getPlayerCtrl(4).transform.position = new Vector3(0, 0, 2);
        Assert.Equal(3, players.getNearestTargetPlayer(1, ETargetSelectType.eEnemy));
        mgr.PlayerDataMgr.manualKillPlayer(3);
        Assert.Equal(4, players.getNearestTargetPlayer(1, ETargetSelectType.eEnemy));
    }

    [Fact]
    public void FighterWalksIntoItsRangeAndHits()
    {
        // 2 stands still 7 ahead of 1, whose plain attack reaches 3: the last path corner in range lies right at 3.
        Battle3DManager mgr = BattleSetup.Start();
        BattleSetup.Ready(mgr, BattleSetup.Info(1, 1, 31001, Vector3.zero), BattleSetup.Info(2, 2, 32005, new Vector3(0, 0, 7)));
        mgr.AICenter.setPlayerAIActive(2, false);
        mgr.AICenter.EnableAI = true;
        Assert.True(Engine.RunUntil(() => BattleSetup.Hp(mgr, 2) < 1000f, 150));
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
    public void DeadFighterWhoseDataIsGoneStillLeavesTheFieldWithItsHpBar()
    {
        // 1's data is removed (as Battle3DManager.removePlayer does first), then its death is told.
        Battle3DManager mgr = BattleSetup.Duel();
        int bars = Object.FindObjectsOfType<UnityEngine.UI.Slider>().Length;
        mgr.PlayerDataMgr.removePlayerData(1);
        BattleEventArgs args = BattleEventArgs.GetOne();
        args.iData1 = 1;
        BattleEventsManager.CallEvent(BattleEventID.PLAYER_DEAD, args);
        Assert.True(Engine.RunUntil(() => mgr.BattlePlayerMgr.getPlayerCtrl(1) == null, 60));
        Assert.Equal(bars - 1, Object.FindObjectsOfType<UnityEngine.UI.Slider>().Length);
    }

    [Fact]
    public void SweepHitsWhatStandsInsideItsSectorOnly()
    {
        // The 90 degree sector of radius 4 opens forward from the nearest enemy (2), at its apex: 3 stands in it, 4 behind it, 5 beyond it.
        Battle3DManager mgr = BattleSetup.Start();
        BattleSetup.Ready(mgr, BattleSetup.Info(1, 1, 31001, Vector3.zero), BattleSetup.Info(2, 2, 32005, new Vector3(0, 0, 2)),
            BattleSetup.Info(3, 2, 32001, new Vector3(0.5f, 0, 4.5f)), BattleSetup.Info(4, 2, 32001, new Vector3(2.5f, 0, 0.5f)), BattleSetup.Info(5, 2, 32001, new Vector3(0, 0, 7)));
        battleClient.skillBehaviour.SkillBehaviourBase.sendSkillNextStageReqStatic(BattleSetup.Skill(mgr, 1, 1), ESkillStage.eNone);
        Engine.RunFrames(90);
        Assert.True(BattleSetup.Hp(mgr, 2) < 1000f);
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
        // 2's model 39999 is not shipped: the log names it, and model 36010 stands in.
        PlayerSpawnInfo stranger = BattleSetup.Info(2, 2, 32005, new Vector3(0, 0, 2));
        stranger.idModel = 39999;
        var errors = new List<string>();
        Application.LogCallback onLog = (text, stack, type) => { if (type == LogType.Error) errors.Add(text); };
        Application.logMessageReceived += onLog;
        try { BattleSetup.Spawn(mgr, BattleSetup.Info(1, 1, 31001, Vector3.zero, hp: 800, atk: 120), stranger); }
        finally { Application.logMessageReceived -= onLog; }
        Assert.Contains(errors, e => e.EndsWith("modelType=39999"));
        Assert.NotNull(mgr.BattlePlayerMgr.getPlayerCtrl(2));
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
        Battle3DManager mgr = BattleSetup.Duel();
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
        Battle3DManager mgr = BattleSetup.Duel();
        int uuid = BattleSetup.Skill(mgr, 1, 0);
        BattleSetup.Hit(mgr, uuid, 2);
        Assert.Equal(900f, BattleSetup.Hp(mgr, 2));
        // The formula script's defence factor, 100 / (100 + defence): half the damage at defence 100.
        mgr.PlayerDataMgr.getPlayerData(2).setAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_DEF, 100f);
        BattleSetup.Hit(mgr, uuid, 2);
        Assert.Equal(850f, BattleSetup.Hp(mgr, 2));
        mgr.switchSkillFormula(0);
        UnityEngine.Random.InitState(1); // the native formula's 2% miss roll: a seed that hits
        BattleSetup.Hit(mgr, uuid, 2);
        Assert.True(BattleSetup.Hp(mgr, 2) < 850f);
    }

    [Fact]
    public void StunStopsMovingShowsItsEffectAndWearsOff()
    {
        Battle3DManager mgr = BattleSetup.Duel();
        mgr.MagicEffectDataMgr.getMagicEffectDataByTypeID(310010102).nProbablity = 100;
        BattleSetup.Hit(mgr, BattleSetup.Skill(mgr, 1, 1), 2);
        PlayerDataBase target = mgr.PlayerDataMgr.getPlayerData(2);
        var ctrl = mgr.BattlePlayerMgr.getPlayerCtrl(2);
        Assert.False(target.canMove());
        ctrl.runToTargetPosition(new Vector3(5, 0, 2));
        Engine.RunFrames(10);
        Assert.Equal(new Vector3(0, 0, 2), ctrl.transform.position);
        Assert.NotNull(ctrl.ModelData.getBp("bp_overhead").Find("bp_overhead_xuanyun(Clone)"));
        // 2's war cry silenced it for 0.3 s (state 103): when that ends, its plain attack is still silenced by the stun.
        var cfg = mgr.MagicEffectDataMgr.getMagicEffectDataByTypeID(320050201);
        cfg.idStateType = 103; cfg.data1 = "300"; cfg.data2 = "0";
        BattleSetup.Hit(mgr, BattleSetup.Skill(mgr, 2, 2), 0);
        Engine.RunFrames(15);
        Assert.False(target.canMove());
        Assert.True(mgr.SkillDynDataMgr.getSkillDynObj(BattleSetup.Skill(mgr, 2, 0)).Silence);
        Assert.True(Engine.RunUntil(() => target.canMove(), 60));
        Engine.RunFrames(1);
        Assert.Null(ctrl.ModelData.getBp("bp_overhead").Find("bp_overhead_xuanyun(Clone)"));
    }
}

[Collection("Engine")]
public class BattleStatusTests
{
    [Fact]
    public void ShieldAbsorbsDamageUntilItBreaks()
    {
        Battle3DManager mgr = BattleSetup.Duel();
        // 2's war cry (self) made a 150-point shield against plain damage for 5 s (state 107), hiding 2 from selection while it holds.
        var cfg = mgr.MagicEffectDataMgr.getMagicEffectDataByTypeID(320050201);
        cfg.idStateType = 107; cfg.data1 = "150"; cfg.data2 = "0"; cfg.data3 = "0"; cfg.data4 = "1"; cfg.data6 = "5000";
        BattleSetup.Hit(mgr, BattleSetup.Skill(mgr, 2, 2), 0);
        Assert.Equal(0, mgr.BattlePlayerMgr.getNearestTargetPlayer(1, ETargetSelectType.eEnemy));
        BattleSetup.Hit(mgr, BattleSetup.Skill(mgr, 1, 0), 2);
        Assert.Equal(1000f, BattleSetup.Hp(mgr, 2));
        BattleSetup.Hit(mgr, BattleSetup.Skill(mgr, 1, 0), 2);
        Assert.Equal(950f, BattleSetup.Hp(mgr, 2));
        Assert.Equal(2, mgr.BattlePlayerMgr.getNearestTargetPlayer(1, ETargetSelectType.eEnemy));
    }

    [Fact]
    public void FrozenFighterShowsTheDebuffAndStandsStillUntilItThaws()
    {
        Battle3DManager mgr = BattleSetup.Duel();
        // 1's sweep froze (state 1011) where it stunned, shown by the frozen status view.
        var cfg = mgr.MagicEffectDataMgr.getMagicEffectDataByTypeID(310010102);
        cfg.idStateType = 1011; cfg.nProbablity = 100;
        mgr.MagicEffectMgr.registerMagicEffectBehaviourInterface(310010102, typeof(battleClient.magicEffect.MagicEffect_Frozen));
        BattleSetup.Hit(mgr, BattleSetup.Skill(mgr, 1, 1), 2);
        var ctrl = mgr.BattlePlayerMgr.getPlayerCtrl(2);
        Assert.NotNull(ctrl.objPlayerModel.GetComponent<battleClient.playerControl.DebuffEffect>());
        Assert.True(ctrl.objPlayerModel.GetComponent<player.ModelObjectBehaviour>().paused);
        Assert.False(mgr.PlayerDataMgr.getPlayerData(2).canMove());
        Assert.True(Engine.RunUntil(() => ctrl.objPlayerModel.GetComponent<battleClient.playerControl.DebuffEffect>() == null, 90));
        Assert.False(ctrl.objPlayerModel.GetComponent<player.ModelObjectBehaviour>().paused);
        Assert.True(mgr.PlayerDataMgr.getPlayerData(2).canMove());
        // A debuff put on its model as the frozen status does wears off by itself after its duration.
        battleClient.playerControl.DebuffEffect.AddDebuff(ctrl.objPlayerModel, battleClient.playerControl.EDebuffType.eFrozen, 0.5f).idTarget = 2;
        Assert.True(Engine.RunUntil(() => ctrl.objPlayerModel.GetComponent<battleClient.playerControl.DebuffEffect>() == null, 30));
    }

    [Fact]
    public void AttributeChangeOnAZeroAttributeAddsItsAmountAndTakesItAway()
    {
        Battle3DManager mgr = BattleSetup.Duel();
        // 2's war cry gave it +5 crit and, related, +3 dodge for 1 s (state 112), both from 0.
        var cfg = mgr.MagicEffectDataMgr.getMagicEffectDataByTypeID(320050201);
        cfg.data1 = "1000"; cfg.data2 = "4"; cfg.data3 = "1"; cfg.data4 = "500"; cfg.data5 = "0"; cfg.data6 = "7,300";
        BattleSetup.Hit(mgr, BattleSetup.Skill(mgr, 2, 2), 0);
        PlayerDataBase data = mgr.PlayerDataMgr.getPlayerData(2);
        (float, float) critAndDodge() => (data.getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_CRIT), data.getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_DODGE));
        Assert.Equal((5f, 3f), critAndDodge());
        Engine.RunFrames(60);
        Assert.Equal((0f, 0f), critAndDodge());
    }

    [Fact]
    public void DamageOverTimeTicksItsCountAfterTheHit()
    {
        Battle3DManager mgr = BattleSetup.Duel();
        // 1's sweep left 20 damage every 0.195 s, three times (state 111), where it stunned. The status lasts one interval
        // longer than its ticks, and at this interval (5.85 frames) a fourth would fall due on its last frame.
        var cfg = mgr.MagicEffectDataMgr.getMagicEffectDataByTypeID(310010102);
        cfg.idStateType = 111; cfg.nProbablity = 100; cfg.data1 = "1"; cfg.data2 = "3"; cfg.data3 = "20"; cfg.data4 = "0"; cfg.data5 = "3"; cfg.data6 = "195";
        BattleSetup.Hit(mgr, BattleSetup.Skill(mgr, 1, 1), 2);
        float afterHit = BattleSetup.Hp(mgr, 2);
        Engine.RunFrames(90);
        Assert.Equal(afterHit - 60f, BattleSetup.Hp(mgr, 2));
        // 2's war cry healed it a fifth of its attack (20) every 1 s, three times (state 124): a tick needs more than 1 s.
        cfg = mgr.MagicEffectDataMgr.getMagicEffectDataByTypeID(320050201);
        cfg.idStateType = 124; cfg.data1 = "1"; cfg.data2 = "3"; cfg.data3 = "20"; cfg.data4 = "0"; cfg.data5 = "3"; cfg.data6 = "1000";
        BattleSetup.Hit(mgr, BattleSetup.Skill(mgr, 2, 2), 0);
        afterHit = BattleSetup.Hp(mgr, 2);
        Engine.RunFrames(150);
        Assert.Equal(afterHit + 60f, BattleSetup.Hp(mgr, 2));
    }

    [Fact]
    public void SummonStandsBesideItsMasterFightsAndExpires()
    {
        Battle3DManager mgr = BattleSetup.Duel();
        // 2's war cry summoned one unit of shape 320050 (hero 32005) for 3 s (state 114).
        var cfg = mgr.MagicEffectDataMgr.getMagicEffectDataByTypeID(320050201);
        cfg.idStateType = 114; cfg.data1 = "320050"; cfg.data2 = "50"; cfg.data3 = "3000"; cfg.data4 = "100"; cfg.data5 = "1"; cfg.data6 = "0";
        var attackers = new List<PlayerDataBase>();
        BattleEventsManager.RegisterEvent(BattleEventID.PLAYER_HURT, a => attackers.Add(mgr.PlayerDataMgr.getPlayerData(a.iData1)));
        BattleSetup.Hit(mgr, BattleSetup.Skill(mgr, 2, 2), 0);
        // It inherits half its master's 1000 max HP and starts at that, full.
        PlayerDataBase made = mgr.PlayerDataMgr.PlayerDatas.Find(p => p.PlayerType == EBattlePlayerType.eSummoned);
        Assert.Equal((500f, 500f), (made.getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_HP_MAX), BattleSetup.Hp(mgr, made.idPlayer)));
        mgr.AICenter.EnableAI = true;
        Assert.True(Engine.RunUntil(() => attackers.Exists(p => p != null && p.PlayerType == EBattlePlayerType.eSummoned), 90));
        PlayerDataBase summon = attackers.Find(p => p != null && p.PlayerType == EBattlePlayerType.eSummoned);
        Assert.Equal(EUserCamp.eCamp2, summon.UserCamp);
        Assert.True(Vector3.Distance(mgr.BattlePlayerMgr.getPlayerCtrl(2).transform.position, mgr.BattlePlayerMgr.getPlayerCtrl(summon.idPlayer).transform.position) < 2f);
        // Expiry is checked every 2 s, so it comes up to 5 s (150 frames) after the summoning.
        Assert.True(Engine.RunUntil(() => summon.isDead(), 160));
        // Summoned again, it dies with its master and leaves the field after the death's 1.5 s.
        mgr.AICenter.EnableAI = false;
        BattleSetup.Hit(mgr, BattleSetup.Skill(mgr, 2, 2), 0);
        PlayerDataBase second = mgr.PlayerDataMgr.PlayerDatas.Find(p => p.PlayerType == EBattlePlayerType.eSummoned && !p.isDead());
        mgr.PlayerDataMgr.manualKillPlayer(2);
        Assert.True(Engine.RunUntil(() => mgr.BattlePlayerMgr.getPlayerCtrl(second.idPlayer) == null, 60));
    }

    [Fact]
    public void DodgeAtFullRatingMissesAndFullCritHitsHalfAgainHarder()
    {
        Battle3DManager mgr = BattleSetup.Duel(dodge: 100);
        var dodged = new List<int>();
        BattleEventsManager.RegisterEvent(BattleEventID.PLAYER_DODGE_ATTACK, a => dodged.Add(a.iData1));
        BattleSetup.Hit(mgr, BattleSetup.Skill(mgr, 1, 0), 2);
        Assert.Equal(1000f, BattleSetup.Hp(mgr, 2));
        Assert.Equal(new[] { 2 }, dodged);
        mgr.PlayerDataMgr.getPlayerData(2).setAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_DODGE, 0f);
        mgr.PlayerDataMgr.getPlayerData(1).setAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_CRIT, 100f);
        BattleSetup.Hit(mgr, BattleSetup.Skill(mgr, 1, 0), 2);
        Assert.Equal(850f, BattleSetup.Hp(mgr, 2));
    }

    [Fact]
    public void ThreatTurnsTheHurtOneOnItsAttackerAndATauntForcesTheTaunter()
    {
        Battle3DManager mgr = BattleSetup.Start();
        BattleSetup.Ready(mgr, BattleSetup.Info(1, 1, 31001, Vector3.zero), BattleSetup.Info(2, 2, 32005, new Vector3(0, 0, 2)), BattleSetup.Info(3, 1, 31010, new Vector3(1, 0, 0)));
        // 3 heals 1 for 80: the healer draws its enemy 2's threat (40), which 1's hit (100) then tops.
        BattleSetup.Hit(mgr, BattleSetup.Skill(mgr, 3, 2), 1);
        Assert.Equal(3, mgr.ThreatDataMgr.getFirstTarget(2));
        BattleSetup.Hit(mgr, BattleSetup.Skill(mgr, 1, 0), 2);
        Assert.Equal(1, mgr.ThreatDataMgr.getFirstTarget(2));
        // 3's sweep taunts for 5 s (state 116) where it stunned.
        var cfg = mgr.MagicEffectDataMgr.getMagicEffectDataByTypeID(310100102);
        cfg.idStateType = 116; cfg.nProbablity = 100; cfg.data1 = "5"; cfg.data2 = "5000";
        BattleSetup.Hit(mgr, BattleSetup.Skill(mgr, 3, 1), 2);
        Assert.Equal(3, mgr.ThreatDataMgr.getFirstTarget(2));
        // With the fight's AI on, 2 leaves 1, nearer and its first attacker, and hits its taunter.
        float hp1 = BattleSetup.Hp(mgr, 1), hp3 = BattleSetup.Hp(mgr, 3);
        mgr.AICenter.EnableAI = true;
        Assert.True(Engine.RunUntil(() => BattleSetup.Hp(mgr, 3) < hp3, 120));
        Assert.Equal(hp1, BattleSetup.Hp(mgr, 1));
    }

    [Fact]
    public void ControlImmunityKeepsTheStunOff()
    {
        Battle3DManager mgr = BattleSetup.Duel();
        mgr.MagicEffectDataMgr.getMagicEffectDataByTypeID(310010102).nProbablity = 100;
        mgr.PlayerDataMgr.getPlayerData(2).ImmuneCtrl = true;
        BattleSetup.Hit(mgr, BattleSetup.Skill(mgr, 1, 1), 2);
        Assert.True(mgr.PlayerDataMgr.getPlayerData(2).canMove());
    }
}

[Collection("Engine")]
public class Battle3DLuaTests
{
    // Units as Lua builds them for the battle: id, camp, hero, place, HP, attack.
    const string Units = @"
require('mono.Battle3DWin')
function unit(id, camp, hero, x, z, hp, atk)
  local info = PlayerSpawnInfo()
  info.idEntity = id info.camp = camp info.heroType = hero info.idModel = hero
  info.v3Pos = {x = x, y = 0, z = z} info.v3Dir = {x = x, y = 0, z = camp == 1 and z + 1 or z - 1}
  local attr = System.Collections.Hashtable()
  for k, v in pairs({cur_hp = hp, hero_prop = 0, ['1'] = hp, ['2'] = atk, ['6'] = 100}) do attr:Add(k, v) end
  for _, k in ipairs({'3', '4', '5', '7', '8', '9', '10', '11', '12', '13', '20', '21', '22', '23', '24'}) do attr:Add(k, 0) end
  local skills = System.Collections.Hashtable()
  for i = 0, 3 do skills:Add('skill' .. i, i < 3 and hero * 100 + i or 0) skills:Add('skillLv' .. i, 1) end
  info.hashAttr = attr info.hashSkills = skills
  return info
end
";

    [Fact]
    public void LuaStartsABattleAtTheProgramsStartHearsTheWinnerAndFightsAgainAfterLeavingTheScene()
    {
        // The entry script switches to the battle scene and, once it is loaded, starts a 2 v 2 on the shipped heroes, 8 apart.
        // On each hurt it fires fighter 1's sweep (3100101, cooling 3 s in this copy) and logs the answers and the casts.
        string assets = Boot.CopyAssets(), skillBase = Path.Combine(assets, "Resources", "export_xml", "skill_base.bytes");
        File.WriteAllText(skillBase, Regex.Replace(File.ReadAllText(skillBase), "(key=\"3100101\"[^>]*cooling=)\"8000\"", "$1\"3000\""));
        SLua.LuaState lua = BattleSetup.Entry(Units + @"
log = {}
battleBaseDefine.BattleEventsManager.RegisterEvent(12, function(args)
  local answer = Battle3DManager:FireSkill(1)
  if answer ~= lastAnswer then log[#log + 1] = answer lastAnswer = answer end
end)
local enterCD = Battle3DWin.SkillEnterCD
function Battle3DWin:SkillEnterCD(text, uuidSkill) log[#log + 1] = 'cast' .. uuidSkill enterCD(self, text, uuidSkill) end
function fight()
  Battle3DManager:Init3DBattle(0, 'Prefabs/BattleWalkArea')
  Battle3DManager:addPlayer(unit(1, 1, 31001, 0, 0, 3000, 300))
  Battle3DManager:addPlayer(unit(2, 1, 31010, 2, 0, 3000, 300))
  Battle3DManager:addPlayer(unit(3, 2, 32005, 0, 8, 3000, 50))
  Battle3DManager:addPlayer(unit(4, 2, 32001, 2, 8, 3000, 50))
  Battle3DManager:Step1_StartPreload()
end
GameSceneManager = { OnSceneLoaded = function(self, name) if name == 'Battle3DScene' then fight() end end }
Scene.GameSceneManager:ChangeToScene('Battle3DScene')", assets);
        for (int battle = 0; battle < 2; battle++)
        {
            Assert.True(Engine.RunUntil(() => lua.doString("return Battle3DWin.result") != null, 3000));
            Assert.Equal(1.0, lua.doString("return Battle3DWin.result"));
            // The win check reads the fighters' state; the last death's report waits in the event queue (10 a frame), a frame or so.
            Engine.RunUntil(() => Equals(2.0, lua.doString("return #Battle3DWin.dead")), 10);
            Assert.Equal(2.0, lua.doString("return #Battle3DWin.dead"));
            Battle3DManager mgr = Battle3DManager.getInstance();
            Assert.Equal(EUserCamp.eCamp1, mgr.PlayerDataMgr.getVictoryCamp());
            Assert.True(Vector3.Distance(Vector3.zero, mgr.BattlePlayerMgr.getPlayerCtrl(1).transform.position) > 1f);
            if (battle == 0)
            {
                // Fighter 1's sweep, among its casts: armed (0), waiting (4), cast once, then cooling (3) while fighter 1 attacks,
                // until it is armed or chosen again.
                string sweep = "cast" + BattleSetup.Skill(mgr, 1, 1), attack = "cast" + BattleSetup.Skill(mgr, 1, 0);
                string[] log = System.Array.FindAll(((string)lua.doString("return table.concat(log, ' ')")).Split(' '), e => !e.StartsWith("cast") || e == sweep || e == attack);
                Assert.Matches($" 0 4 {sweep} 3 ({attack} )+(0|{sweep}) ", " " + string.Join(" ", log) + " ");
            }
            // The player goes back to the main scene, then into the battle scene again.
            lua.doString("Battle3DManager:QuitBattle() Battle3DWin.result = nil Battle3DWin.dead = {} Scene.GameSceneManager:ChangeToScene('MainScene')");
            Assert.True(Engine.RunUntil(() => Scene.GameSceneManager.sCurSenceName == "MainScene"));
            lua.doString("Scene.GameSceneManager:ChangeToScene('Battle3DScene')");
        }
    }

    [Fact]
    public void FireSkillTellsCooldownAndNoTargetAndQuitClears()
    {
        Battle3DManager mgr = BattleSetup.Start();
        BattleSetup.Ready(mgr, BattleSetup.Info(1, 1, 31001, Vector3.zero), BattleSetup.Info(2, 2, 32005, new Vector3(0, 0, 20)));
        SLua.LuaState lua = sluaAux.luaSvrManager.getInstance().luaSvr.luaState;
        Assert.Equal(3.0, lua.doString("return Battle3DManager:FireSkill(1)"));
        Assert.True(Engine.RunUntil(() => !mgr.SkillDynDataMgr.getSkillDynObj(BattleSetup.Skill(mgr, 1, 1)).isCoolingDown(), 300));
        Assert.Equal(5.0, lua.doString("return Battle3DManager:FireSkill(1)"));
        lua.doString("Battle3DManager:QuitBattle()");
        Engine.RunFrames(1);
        Assert.Null(mgr.PlayerDataMgr.getPlayerData(1));
        Assert.Null(mgr.BattlePlayerMgr.getPlayerCtrl(1));
        Assert.Null(GameObject.Find("Scene/World/TeammatesRoot"));
    }

    [Fact]
    public void HpBarFollowsTheHpAndNumbersShowDamageAndHealing()
    {
        Battle3DManager mgr = BattleSetup.Start();
        BattleSetup.Ready(mgr, BattleSetup.Info(1, 1, 31010, Vector3.zero, atk: 100), BattleSetup.Info(2, 2, 32005, new Vector3(0, 0, 2)), BattleSetup.Info(3, 1, 31001, new Vector3(1, 0, 0)));
        BattleSetup.Hit(mgr, BattleSetup.Skill(mgr, 1, 0), 2);
        BattleSetup.Hit(mgr, BattleSetup.Skill(mgr, 1, 2), 3);
        Engine.RunFrames(10);
        Assert.Contains(Object.FindObjectsOfType<UnityEngine.UI.Slider>(), bar => Mathf.Approximately(bar.value, 0.9f));
        string[] numbers = System.Array.ConvertAll(Object.FindObjectsOfType<UnityEngine.UI.Text>(), t => t.text);
        Assert.Contains("-100", numbers);
        Assert.Contains(numbers, n => n.StartsWith("+") && int.Parse(n.Substring(1)) > 0);
    }
}
