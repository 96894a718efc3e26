using System.Collections.Generic;
using System.IO;
using RenneFen;
using UnityEngine;
using Xunit;

/// <summary>The 2D tower defence driven through Battle2DManager's entry points, as its script drives it.</summary>
[Collection("Engine")]
public class Battle2DTests
{
    Battle2DManager battle;
    Transform map;
    readonly List<string> events = new List<string>();

    /// <summary>A battle canvas with a 10 x 10 map: path 1 runs down column 1, path 2 loops from its first point.</summary>
    public Battle2DTests()
    {
        Engine.Reset();
        Engine.Configure(Program.FindAssets(), Path.Combine(Path.GetTempPath(), "game-tests", Path.GetRandomFileName()));
        new GameObject("Singleton");
        GameObject canvas = new GameObject("Battle2D");
        canvas.AddComponent<Canvas>();
        battle = canvas.AddComponent<Battle2DManager>();
        map = new GameObject("map").transform;
        map.SetParent(canvas.transform);
        battle.InitMapInfo(10, 10);
        battle.AddMonsterPath(new[] { 1, 1, 3 }, new[] { 10, 6, 6 });
        battle.AddMonsterPath(new[] { 5, 8, 8 }, new[] { 2, 2, 4 }, 0);
        battle.onMonsterCreateCallBack = (id, go) => battle._dicMonsterObject[id].SetSpeed(400);
        battle.onMonsterMoveOverCallBack = (id, go, type) => events.Add("over " + id + " " + type);
        battle._bPause = false;
    }

    /// <summary>Places tower 7 beside the start of path 1, as the script does once the hero is made.</summary>
    void CreateTower()
    {
        battle.onHeroCreateCallBack = (id, go) =>
        {
            HeroComponent hero = battle._dicHeroObject[id];
            go.transform.localPosition = new Vector3(-288, 300, 0);
            hero.centerPos = go.transform.localPosition;
            hero.FirePos = go;
            hero.autoAttack = true;
            hero.model.animation.Play(ScriptManager.HeroAction.Stand);
        };
        battle.onFireCallBack = (heroId, monsterId, forward) =>
        {
            events.Add("fire " + heroId + " " + monsterId);
            battle._dicHeroObject[heroId].model.animation.Play(ScriptManager.HeroAction.Attack, 1);
        };
        battle.onBulletMoveComplete = (heroId, monsterId, bullet) => events.Add("hit " + heroId + " " + monsterId);
        battle.CreateHero(3, map, 7, 31005);
        battle.CreateBullet(7, 101, ScriptManager.BulletMode.ShootingConstant, 0, map, 2, 600);
        Assert.True(Engine.RunUntil(() => battle._dicBulletObject.ContainsKey(7) && battle._dicHeroObject.ContainsKey(7), 5));
    }

    [Fact]
    public void MonstersWalkToThePathEndOrLoop()
    {
        battle.CreateMonster(35025, 1, map, 1, 1, 0.1f, null);
        battle.CreateMonster(99999, 2, map, 2, 2, 0, null);

        Assert.True(Engine.RunUntil(() => events.Contains("over 1 0") && events.Contains("over 2 888"), 300));
        Assert.False(battle._dicMonsterObject[1].monsterObj.activeSelf);
        MonsterComponent looping = battle._dicMonsterObject[2];
        Assert.Equal(35025, looping.modelId);
        Assert.Equal(2, looping.status);
        Assert.Equal("run", looping.model_c.animation.lastAnimationName);
    }

    [Fact]
    public void TowerInRangeFiresItsBulletHitsAndTheMonsterDies()
    {
        CreateTower();
        battle.onBulletMoveComplete = (heroId, monsterId, bullet) =>
        {
            events.Add("hit " + heroId + " " + monsterId);
            battle._dicMonsterObject[monsterId].status = 6;
            battle.PlayMonsterDie(monsterId);
        };
        battle.CreateMonster(35025, 1, map, 1, 1, 0, null);
        Assert.True(Engine.RunUntil(() => events.Contains("hit 7 1"), 300));
        Assert.Equal("fire 7 1", events[0]);
        GameObject monster = battle._dicMonsterObject[1].monsterObj;
        Assert.True(Engine.RunUntil(() => !monster.activeSelf, 30));

        battle.DestroyMonster(1);
        Engine.RunFrames(2);
        Assert.False(battle.IsMonsterExist(1));
        Assert.True(monster == null);
        Assert.DoesNotContain("over 1 0", events);
    }

    [Fact]
    public void DeletingTheHeroDropsItsBulletInFlight()
    {
        CreateTower();
        battle.CreateMonster(35025, 1, map, 1, 1, 0, null);
        Assert.True(Engine.RunUntil(() => battle._dicBulletObject[7].Exists(b => b.status == BulletComponent.BulletStatus.Dynamic), 300));
        battle.DeleteHero(7);
        Engine.RunFrames(30);
        Assert.DoesNotContain("hit 7 1", events);
    }

    [Fact]
    public void SkillProjectileReachesItsTargetAndReportsTheMonstersInRange()
    {
        battle.CreateMonster(35025, 1, map, 1, 1, 0, null);
        Engine.RunFrames(2);
        battle._dicMonsterObject[1].bFreeze = true;
        GameObject target = battle._dicMonsterObject[1].monsterObj;
        var projectile = new GameObject("skill").AddComponent<Battle2DMoveMono>();
        projectile.transform.SetParent(map);
        projectile.transform.localPosition = new Vector3(200, -300, 0);
        projectile.SetBattleManager(battle);
        projectile.tarGo = target;
        projectile.speed = 2000;
        projectile.bSkill = true;
        projectile.rangeX = 30;
        var hits = new List<int>();
        bool finished = false;
        projectile.onSkillDamageCallBack = ids => hits.AddRange(ids);
        projectile.onFinish = go => finished = true;
        projectile.SetRotation();
        projectile.DoMove();

        Assert.True(Engine.RunUntil(() => finished, 60));
        Assert.True((target.transform.position - projectile.transform.position).magnitude < 0.01f);
        Assert.Equal(new[] { 1 }, hits);
    }
}
