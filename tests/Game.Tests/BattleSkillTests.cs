using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using battleBaseDefine;
using UnityEngine;
using Xunit;

/// <summary>Skill templates and the AI's skill choice in fights. Templates that no shipped hero carries come from a skill file of the test's own in a copy of Assets/.</summary>
[Collection("Engine")]
public class BattleSkillTests
{
    // The lists every skill template reads, empty.
    const string NoEffects = "PreloadEffectList = {}, _hitEffectNameList = {}, _hitEffectBindPoints = {}, _hitEffectsTime = {}, _strActionSoundList = {}, _strSingSoundList = {}, _strHitTargetSoundList = {}";

    /// <summary>A battle on a copy of Assets/ whose skill file for hero 31001 holds the given entries.</summary>
    static Battle3DManager StartWithSkills(string entries, string assets = null)
    {
        assets = assets ?? Boot.CopyAssets();
        File.WriteAllText(Path.Combine(assets, "luaScripts", "mono", "Battle3DSkill", "hero3d_31001.lua"), "return {\n" + entries + "\n}\n");
        return BattleSetup.Start(assets);
    }

    /// <summary>The targets of the hit requests a skill sends from now on.</summary>
    static List<int> Hits(Battle3DManager mgr, int idPlayer, int slot)
    {
        int uuid = BattleSetup.Skill(mgr, idPlayer, slot);
        var hits = new List<int>();
        BattleEventsManager.RegisterEvent(BattleEventID.SKILL_ADD_HIT_TARGET_REQUEST, a => { if (a.iData1 == uuid) hits.Add(a.iData2); });
        return hits;
    }

    static void Cast(Battle3DManager mgr, int idPlayer, int slot)
    {
        battleClient.skillBehaviour.SkillBehaviourBase.sendSkillNextStageReqStatic(BattleSetup.Skill(mgr, idPlayer, slot), ESkillStage.eNone);
    }

    [Fact]
    public void HookAndBlinkHitOncePerCast()
    {
        // 1's attack throws a hook with a chain of links, its sweep blinks to the target (animation 401: events 9999 and 10000).
        Battle3DManager mgr = StartWithSkills(
            "[3100100] = { TemplateClass = 'HookSkillBehaviour', " + NoEffects.Replace("PreloadEffectList = {}", "PreloadEffectList = {'Effects/3D_Effects/Bullet/bullet'}") +
            ", _trajEffectName = 'Effects/3D_Effects/Bullet/bullet', _trajEffectStartBindPoint = 'bp_body', _animationList = {401}, _animationBack = 101 },\n" +
            "[3100101] = { TemplateClass = 'BlinkSkillBehaviour', " + NoEffects + ", _animationList = {401}, _castEffectNames = {}, _castEffectBindPoints = {'bp_body'}, _effectsTime = {1}, _bNeedGoBack = false },");
        var errors = new List<string>();
        Application.LogCallback onLog = (text, stack, type) => { if (type == LogType.Exception) errors.Add(text); };
        Application.logMessageReceived += onLog;
        try
        {
            BattleSetup.Ready(mgr, BattleSetup.Info(1, 1, 31001, Vector3.zero), BattleSetup.Info(2, 2, 32005, new Vector3(0, 0, 2.5f)));
            List<int> hooked = Hits(mgr, 1, 0), blinked = Hits(mgr, 1, 1);
            Cast(mgr, 1, 0);
            Assert.True(Engine.RunUntil(() => hooked.Count > 0, 90));
            Engine.RunFrames(60);
            Assert.Equal(new[] { 2 }, hooked);
            Cast(mgr, 1, 1);
            Assert.True(Engine.RunUntil(() => blinked.Count > 0, 90));
            Engine.RunFrames(60);
            Assert.Equal(new[] { 2 }, blinked);
        }
        finally { Application.logMessageReceived -= onLog; }
        Assert.Empty(errors);
    }

    [Fact]
    public void EjectionBouncesToTheNextEnemyNotBackToOneItHit()
    {
        // 1's attack bounces up to 3 times among enemies in range of the one just hit; 3 stands 2 behind 2, 4 far off.
        Battle3DManager mgr = StartWithSkills(
            "[3100100] = { TemplateClass = 'EjectionSkillBehaviour', " + NoEffects + ", _actionList = {301}, _castEffectList = {''}, _trajectoryBindList = {'bp_body'}, _trajectoryHitBind = 'bp_body', _nEjectionTimes = 3, _eEjectionType = 'eNotReapt', _fDelayHurt = 0.1, _fHurtInterval = 0.1 },");
        BattleSetup.Ready(mgr, BattleSetup.Info(1, 1, 31001, Vector3.zero), BattleSetup.Info(2, 2, 32005, new Vector3(0, 0, 2)), BattleSetup.Info(3, 2, 32001, new Vector3(0, 0, 4)),
            BattleSetup.Info(4, 2, 32005, new Vector3(0, 0, 20)));
        List<int> hits = Hits(mgr, 1, 0);
        mgr.SkillBehaviourMgr2.getSkillBehaviourObjectByUUID(BattleSetup.Skill(mgr, 1, 0)).setTarget(2);
        Cast(mgr, 1, 0);
        Engine.RunFrames(120);
        Assert.Equal(new[] { 2, 3 }, hits);
        // 4 comes up beside 2 and 3: two candidates after 2, the nearer one first.
        mgr.BattlePlayerMgr.getPlayerCtrl(4).transform.position = new Vector3(1, 0, 3);
        hits.Clear();
        mgr.SkillBehaviourMgr2.getSkillBehaviourObjectByUUID(BattleSetup.Skill(mgr, 1, 0)).setTarget(2);
        Cast(mgr, 1, 0);
        Engine.RunFrames(120);
        Assert.Equal(new[] { 2, 4, 3 }, hits);
    }

    [Fact]
    public void WhirlwindWithoutACastEffectGoesOnToItsCastStage()
    {
        // 1's sweep spins in place with no cast effect, whose end would time its cast stage.
        Battle3DManager mgr = StartWithSkills("[3100101] = { TemplateClass = 'WhirlwindSkillBehavior', " + NoEffects + ", _animationList = {401}, _castEffectBindPoint = 'bp_body' },");
        BattleSetup.Ready(mgr, BattleSetup.Info(1, 1, 31001, Vector3.zero), BattleSetup.Info(2, 2, 32005, new Vector3(0, 0, 2)));
        int uuid = BattleSetup.Skill(mgr, 1, 1);
        bool ended = false;
        BattleEventsManager.RegisterEvent(BattleEventID.SKILL_END, a => { if (a.skillDyn != null && a.skillDyn.UUID == uuid) ended = true; });
        Cast(mgr, 1, 1);
        Assert.True(Engine.RunUntil(() => ended, 120));
    }

    [Fact]
    public void FighterWithOneSkillAndNoPlainAttackCastsItAgainAfterItsCooldown()
    {
        // 1 has only its sweep (range 4, 8 s cooldown from the fight's start); 2, with no skill, stands within that range.
        Battle3DManager mgr = BattleSetup.Start();
        PlayerSpawnInfo sweeper = BattleSetup.Info(1, 1, 31001, Vector3.zero), dummy = BattleSetup.Info(2, 2, 32005, new Vector3(0, 0, 3.5f));
        sweeper.hashSkills["skill0"] = sweeper.hashSkills["skill2"] = 0;
        for (int i = 0; i < 3; i++) dummy.hashSkills["skill" + i] = 0;
        BattleSetup.Spawn(mgr, sweeper, dummy);
        int uuid = BattleSetup.Skill(mgr, 1, 0), casts = 0;
        BattleEventsManager.RegisterEvent(BattleEventID.SKILL_CAST_START, a => { if (a.skillDyn != null && a.skillDyn.UUID == uuid) casts++; });
        mgr.Step3_StartBattleAI();
        Assert.True(Engine.RunUntil(() => casts == 2, 700));
    }

    [Fact]
    public void HeroWithoutASkillFileFightsWithTheDefaultSkillsThoughItsSkillsCarryAStatus()
    {
        // Hero 33001 has no skill file; its skills are 31001's, whose war cry raises attack (a status).
        Battle3DManager mgr = BattleSetup.Start();
        PlayerSpawnInfo stranger = BattleSetup.Info(1, 1, 33001, Vector3.zero);
        for (int i = 0; i < 3; i++) stranger.hashSkills["skill" + i] = 3100100 + i;
        BattleSetup.Ready(mgr, stranger, BattleSetup.Info(2, 2, 32005, new Vector3(0, 0, 2)));
        Assert.NotNull(mgr.BattlePlayerMgr.getPlayerCtrl(1));
        Assert.IsType<battleClient.skillBehaviour.MeleeSkillBehaviour>(mgr.SkillBehaviourMgr2.getSkillBehaviourObjectByUUID(BattleSetup.Skill(mgr, 1, 0))).setTarget(2);
        Cast(mgr, 1, 0);
        Assert.True(Engine.RunUntil(() => BattleSetup.Hp(mgr, 2) < 1000f, 90));
    }

    [Fact]
    public void AreaVolleyFiresAllItsShotsThoughItsTargetIsDeadAndGone()
    {
        // 1's area skill fires a volley of 3 here, its target 2 dead and removed; 3 stands in the shots' path.
        Battle3DManager mgr = StartWithSkills(
            "[3100101] = { TemplateClass = 'RepeatTrajectorySkillBehaviour_1', " + NoEffects.Replace("PreloadEffectList = {}", "PreloadEffectList = {'Effects/3D_Effects/Bullet/bullet'}") +
            ", _trajEffectName = 'Effects/3D_Effects/Bullet/bullet', _trajEffectStartBindPointList = {'bp_body'}, _startAction = 401, _repeatAction = 301, _endAction = 402, _trajectoryTimes = 3 },");
        BattleSetup.Ready(mgr, BattleSetup.Info(1, 1, 31001, Vector3.zero), BattleSetup.Info(2, 2, 32005, new Vector3(0, 0, 2)), BattleSetup.Info(3, 2, 32001, new Vector3(0, 0, 3)));
        mgr.PlayerDataMgr.manualKillPlayer(2);
        Assert.True(Engine.RunUntil(() => mgr.BattlePlayerMgr.getPlayerTrfm(2) == null, 90));
        List<int> hits = Hits(mgr, 1, 1);
        mgr.SkillBehaviourMgr2.getSkillBehaviourObjectByUUID(BattleSetup.Skill(mgr, 1, 1)).setTarget(2);
        Cast(mgr, 1, 1);
        Engine.RunFrames(240);
        Assert.Equal(new[] { 3, 3, 3 }, hits);
    }

    [Fact]
    public void SweepingSectorHitsEveryTargetItsBeamPasses()
    {
        // 1's sweep turns its beam once in 0.99 s from 5 degrees right of its facing, round to the line ahead, where 2, 3 and 4 stand.
        Battle3DManager mgr = StartWithSkills("[3100101] = { TemplateClass = 'SimpleAreaSkillBehaviour', " + NoEffects + ", _animationList = {401}, _castEffectNames = {}, _effectsTime = {1}, _castEffectBindPoints = {'bp_body'}, _bRotateArea = true, _fStartAngle = 5, _fRotateAreaTime = 0.99 },");
        BattleSetup.Ready(mgr, BattleSetup.Info(1, 1, 31001, Vector3.zero), BattleSetup.Info(2, 2, 32005, new Vector3(0, 0, 2)), BattleSetup.Info(3, 2, 32001, new Vector3(0, 0, 3)), BattleSetup.Info(4, 2, 32001, new Vector3(0, 0, 4.5f)));
        List<int> hits = Hits(mgr, 1, 1);
        Cast(mgr, 1, 1);
        Engine.RunFrames(90);
        hits.Sort();
        Assert.Equal(new[] { 2, 3, 4 }, hits);
    }

    [Fact]
    public void SectorAreaReleasesATargetThatLeavesItsCone()
    {
        // 1's sweep, its area lasting 2 s here, opens forward from 2; 3 stands in it, then steps aside out of the cone but not out of the area's box.
        string assets = Boot.CopyAssets(), table = Path.Combine(assets, "Resources", "export_xml", "skill_base.bytes");
        File.WriteAllText(table, Regex.Replace(File.ReadAllText(table), "(key=\"3100101\".*?area_action_time=)\"0\"", "$1\"2000\""));
        Battle3DManager mgr = BattleSetup.Start(assets);
        BattleSetup.Ready(mgr, BattleSetup.Info(1, 1, 31001, Vector3.zero), BattleSetup.Info(2, 2, 32005, new Vector3(0, 0, 2)), BattleSetup.Info(3, 2, 32001, new Vector3(0, 0, 4)));
        List<int> hits = Hits(mgr, 1, 1), released = new List<int>();
        BattleEventsManager.RegisterEvent(BattleEventID.SKILL_REMOVE_HIT_TARGET_REQUEST, a => { if (a.iData1 == BattleSetup.Skill(mgr, 1, 1)) released.Add(a.iData2); });
        Cast(mgr, 1, 1);
        Assert.True(Engine.RunUntil(() => hits.Contains(3), 90));
        mgr.BattlePlayerMgr.getPlayerCtrl(3).transform.position = new Vector3(2.5f, 0, 2.5f);
        Engine.RunFrames(5);
        Assert.Equal(new[] { 3 }, released);
    }

    [Fact]
    public void LargeFighterIsHitWhereItsBodyReachesIntoTheSweep()
    {
        // 3's model is of collider type 2 (a box 3 x 4 x 3); it stands in the cone of 1's sweep (radius 4 from 2), its centre beyond the area's edge, its body over it.
        string assets = Boot.CopyAssets(), anim = Path.Combine(assets, "Resources", "Models", "32001", "32001_anim.txt");
        File.WriteAllText(anim, File.ReadAllText(anim).Replace("collider 0", "collider 2"));
        Battle3DManager mgr = BattleSetup.Start(assets);
        BattleSetup.Ready(mgr, BattleSetup.Info(1, 1, 31001, Vector3.zero), BattleSetup.Info(2, 2, 32005, new Vector3(0, 0, 2)), BattleSetup.Info(3, 2, 32001, new Vector3(4.6f, 0, 6.8f)));
        List<int> hits = Hits(mgr, 1, 1);
        Cast(mgr, 1, 1);
        Engine.RunFrames(90);
        hits.Sort();
        Assert.Equal(new[] { 2, 3 }, hits);
    }

    [Fact]
    public void WhirlwindTimedByKeyFramesHitsThoughItsAnimationHasNoEvents()
    {
        // 1's sweep spins with animation 403, which has no events: the attack animation's key frame brings its hit area.
        Battle3DManager mgr = StartWithSkills("[3100101] = { TemplateClass = 'WhirlwindSkillBehavior', " + NoEffects + ", _animationList = {403}, _castEffectBindPoint = 'bp_body', _bKeyFrameToHurt = true },");
        BattleSetup.Ready(mgr, BattleSetup.Info(1, 1, 31001, Vector3.zero), BattleSetup.Info(2, 2, 32005, new Vector3(0, 0, 2)));
        List<int> hits = Hits(mgr, 1, 1);
        Cast(mgr, 1, 1);
        Assert.True(Engine.RunUntil(() => hits.Count > 0, 90));
    }

    [Fact]
    public void PassiveOnDamageFiresWhenItsOwnerIsHurtNotWhenItHits()
    {
        // 1's war cry is a passive cast when 1 is hurt; 1 and 2 strike each other with their plain attacks.
        Battle3DManager mgr = StartWithSkills(
            "[3100100] = { TemplateClass = 'MeleeSkillBehaviour', " + NoEffects + ", _animationList = {301}, _castEffectNameList = {}, _castEffectBindPoints = {'bp_body'} },\n" +
            "[3100102] = { TemplateClass = 'PassiveSkillBehaviour', " + NoEffects + ", _eCastType = 'eDamaged' },");
        BattleSetup.Ready(mgr, BattleSetup.Info(1, 1, 31001, Vector3.zero), BattleSetup.Info(2, 2, 32005, new Vector3(0, 0, 2)));
        int passive = BattleSetup.Skill(mgr, 1, 2), starts = 0;
        BattleEventsManager.RegisterEvent(BattleEventID.SKILL_START, a => { if (a.skillDyn != null && a.skillDyn.UUID == passive) starts++; });
        Cast(mgr, 1, 0);
        Assert.True(Engine.RunUntil(() => BattleSetup.Hp(mgr, 2) < 1000f, 90));
        Engine.RunFrames(10);
        Assert.Equal(0, starts);
        Cast(mgr, 2, 0);
        Assert.True(Engine.RunUntil(() => BattleSetup.Hp(mgr, 1) < 1000f, 90));
        Engine.RunFrames(10);
        Assert.Equal(1, starts);
    }

    [Fact]
    public void ProjectilesHitThoughTheirTargetTypeIsUnsetAndFlyWhereTheCasterFaces()
    {
        // 1's attack, its target type left unset, throws a hook at 2; its sweep shoots a bolt straight ahead, the same object every cast.
        string assets = Boot.CopyAssets(), table = Path.Combine(assets, "Resources", "export_xml", "skill_base.bytes");
        File.WriteAllText(table, Regex.Replace(File.ReadAllText(table), "(key=\"3100100\"[^>]*) goal=\"1\"", "$1 goal=\"5\""));
        Battle3DManager mgr = StartWithSkills(
            "[3100100] = { TemplateClass = 'HookSkillBehaviour', " + NoEffects + ", _trajEffectName = 'Effects/3D_Effects/Bullet/bullet', _trajEffectStartBindPoint = 'bp_body', _animationList = {401}, _animationBack = 101 },\n" +
            "[3100101] = { TemplateClass = 'TrajectorySkillBehaviour', " + NoEffects + ", _animationList = {401}, _trajEffectName = 'Effects/zhongdu', _trajEffectStartBindPointList = {'bp_body'} },", assets);
        BattleSetup.Ready(mgr, BattleSetup.Info(1, 1, 31001, Vector3.zero), BattleSetup.Info(2, 2, 32005, new Vector3(0, 0, 2.5f)));
        List<int> hooked = Hits(mgr, 1, 0);
        Cast(mgr, 1, 0);
        Assert.True(Engine.RunUntil(() => hooked.Count > 0, 90));
        Engine.RunFrames(60);
        Transform caster = mgr.BattlePlayerMgr.getPlayerCtrl(1).transform;
        GameObject bolt = null;
        foreach (Vector3 facing in new[] { Vector3.forward, Vector3.right })
        {
            caster.rotation = Quaternion.LookRotation(facing);
            Cast(mgr, 1, 1);
            Assert.True(Engine.RunUntil(() => (bolt = bolt ?? GameObject.Find("zhongdu(Clone)")) != null && Vector3.Dot(bolt.transform.position - caster.position, facing) > 3, 60));
            Engine.RunFrames(30);
        }
    }

    [Fact]
    public void FighterWhoseAttackFoundNoTargetAttacksAgain()
    {
        // 1's plain attack (range 3) is cast with 2 standing 6 ahead; then 1's AI walks it up to 2.
        Battle3DManager mgr = BattleSetup.Start();
        BattleSetup.Ready(mgr, BattleSetup.Info(1, 1, 31001, Vector3.zero), BattleSetup.Info(2, 2, 32005, new Vector3(0, 0, 6)));
        Cast(mgr, 1, 0);
        Engine.RunFrames(10);
        Assert.Equal(1000f, BattleSetup.Hp(mgr, 2));
        mgr.AICenter.setPlayerAIActive(2, false);
        mgr.AICenter.EnableAI = true;
        Assert.True(Engine.RunUntil(() => BattleSetup.Hp(mgr, 2) < 1000f, 150));
    }

    [Fact]
    public void CastEffectsKeepTheirPlaceBehindAnEmptyName()
    {
        // Each of 1's skills names no effect for its one animation, then an effect for a second; the fourth plays all its effects.
        const string Effects = "{'', 'Effects/bingdong'}";
        Battle3DManager mgr = StartWithSkills(
            "[3100100] = { TemplateClass = 'InvincibleCutSkillBehaviour', " + NoEffects + ", _animationList = {401}, _castEffectNames = " + Effects + ", _castEffectBindPoints = {''}, _effectsTime = {10}, _times = 1, _interval = 0.1 },\n" +
            "[3100101] = { TemplateClass = 'BlinkSkillBehaviour', " + NoEffects + ", _animationList = {401}, _castEffectNames = {}, _castEffectBindPoints = {''}, _castEffectNames1 = " + Effects + ", _castEffectBindPoints1 = {''}, _effectsTime = {10}, _bNeedGoBack = false },\n" +
            "[3100102] = { TemplateClass = 'SwitchSkillBehaviour', " + NoEffects + ", _animationList = {402}, _castEffectNameList = " + Effects + ", _castEffectBindPoints = {''} },\n" +
            "[3101000] = { TemplateClass = 'SimpleAreaSkillBehaviour', " + NoEffects + ", _animationList = {301}, _castEffectNames = {'', 'Effects/zhongdu'}, _castEffectBindPoints = {'', ''}, _effectsTime = {10, 10}, _bPlayAllEffects = true },");
        var errors = new List<string>();
        Application.LogCallback onLog = (text, stack, type) => { if (type == LogType.Exception) errors.Add(text); };
        Application.logMessageReceived += onLog;
        try
        {
            PlayerSpawnInfo caster = BattleSetup.Info(1, 1, 31001, Vector3.zero);
            caster.hashSkills["skill3"] = 3101000;
            BattleSetup.Ready(mgr, caster, BattleSetup.Info(2, 2, 32005, new Vector3(0, 0, 2)));
            foreach (int slot in new[] { 2, 1, 0 })
            {
                Cast(mgr, 1, slot);
                Engine.RunFrames(60);
                Assert.Null(GameObject.Find("bingdong(Clone)"));
            }
            Cast(mgr, 1, 3);
            Engine.RunFrames(60);
            Assert.NotNull(GameObject.Find("zhongdu(Clone)"));
        }
        finally { Application.logMessageReceived -= onLog; }
        Assert.Empty(errors);
    }

    [Fact]
    public void DynamicAreaRepeatsStandAtOneHeight()
    {
        // 1's attack lays three areas (0.1 s apart) at 2, whose colliders never finish growing.
        Battle3DManager mgr = StartWithSkills("[3100100] = { TemplateClass = 'DynamicAreaSkillBehaviour', " + NoEffects + ", _animationList = {301}, _times = 3, _fInterval = 0.1, _fSpeed = 0 },");
        BattleSetup.Ready(mgr, BattleSetup.Info(1, 1, 31001, Vector3.zero), BattleSetup.Info(2, 2, 32005, new Vector3(0, 0, 2)));
        Cast(mgr, 1, 0);
        Assert.True(Engine.RunUntil(() => Object.FindObjectsOfType<RectangleAreaBehaviour>().Length == 3, 90));
        Engine.RunFrames(1);
        foreach (var area in Object.FindObjectsOfType<battleClient.skillBehaviour.AreaEffectWrap>()) Assert.Equal(0.05f, area.transform.position.y, 3);
        foreach (var area in Object.FindObjectsOfType<RectangleAreaBehaviour>()) Assert.Equal(0.05f, area.transform.position.y, 3);
    }

    [Fact]
    public void EjectionWithoutActionsAndTrajectoryWithAnUnloadedProjectileHit()
    {
        // 1's attack bounces with no action list; its sweep fires a projectile whose prefab is not there.
        Battle3DManager mgr = StartWithSkills(
            "[3100100] = { TemplateClass = 'EjectionSkillBehaviour', " + NoEffects + ", _actionList = {}, _castEffectList = {''}, _trajectoryEffect = '', _trajectoryBindList = {'bp_body'}, _trajectoryHitBind = 'bp_body', _nEjectionTimes = 1, _eEjectionType = 'eNotReapt', _fDelayHurt = 0.1, _fHurtInterval = 0.1 },\n" +
            "[3100101] = { TemplateClass = 'TrajectorySkillBehaviour', " + NoEffects + ", _animationList = {401}, _trajEffectName = 'Effects/none', _trajEffectStartBindPointList = {'bp_body'}, _hitEffectBindPoint = 'bp_body' },");
        BattleSetup.Ready(mgr, BattleSetup.Info(1, 1, 31001, Vector3.zero), BattleSetup.Info(2, 2, 32005, new Vector3(0, 0, 2)));
        List<int> bounced = Hits(mgr, 1, 0), shot = Hits(mgr, 1, 1);
        Cast(mgr, 1, 0);
        Assert.True(Engine.RunUntil(() => bounced.Count > 0, 90));
        Engine.RunFrames(60);
        Cast(mgr, 1, 1);
        Assert.True(Engine.RunUntil(() => shot.Count > 0, 90));
        Engine.RunFrames(30);
        Assert.Equal(new[] { 2 }, bounced);
        Assert.Equal(new[] { 2 }, shot);
    }

    [Fact]
    public void StaticAreaOnTheCasterStandsThereAndEnds()
    {
        // 1's sweep lays its area on itself, though 2 stands in range.
        Battle3DManager mgr = StartWithSkills("[3100101] = { TemplateClass = 'StaticAreaSkillBehaviour', " + NoEffects + ", _animationList = {401}, _bAddToSelf = true },");
        BattleSetup.Ready(mgr, BattleSetup.Info(1, 1, 31001, Vector3.zero), BattleSetup.Info(2, 2, 32005, new Vector3(0, 0, 2)));
        int uuid = BattleSetup.Skill(mgr, 1, 1);
        bool ended = false;
        BattleEventsManager.RegisterEvent(BattleEventID.SKILL_END, a => { if (a.skillDyn != null && a.skillDyn.UUID == uuid) ended = true; });
        Cast(mgr, 1, 1);
        Assert.True(Engine.RunUntil(() => GameObject.Find("staticEffect") != null, 90));
        Assert.Equal(mgr.BattlePlayerMgr.getPlayerTrfm(1).position, GameObject.Find("staticEffect").transform.position);
        Assert.True(Engine.RunUntil(() => ended, 90));
    }
}
