using SLua;
using UnityEngine;
using Xunit;

/// <summary>
/// The 2D tower defence driven from a Lua script through the bindings. The script reaches the hero's
/// component through _dicHeroObject, which the SLua stand-in cannot index, so the test hands it over.
/// </summary>
[Collection("Engine")]
public class Battle2DTests
{
    const string Script = @"
events = {}
local function log(...) events[#events + 1] = table.concat({...}, ' ') end
local heroes = {}
function startBattle(b, m)
  battle, map = b, m
  battle:InitMapInfo(10, 10)
  battle:AddMonsterPath({1, 1, 3}, {10, 6, 6})
  battle:AddMonsterPath({5, 8, 8}, {2, 2, 4}, 0)
  battle.onMonsterMoveOverCallBack = function(id, go, type) log('over', id, type) end
  battle.onFireCallBack = function(heroId, monsterId, forward)
    log('fire', heroId, monsterId)
    heroes[heroId].model.animation:Play('attack', 1)
  end
  battle.onBulletMoveComplete = function(heroId, monsterId, bullet)
    log('hit', heroId, monsterId)
    battle:PlayMonsterDie(monsterId)
    battle:DestroyMonster(monsterId)
  end
  battle:SetTimeScale(10)
  battle._bPause = false
end
function startTower()
  battle:CreateHero(3, map, 7, 31005)
  battle:CreateBullet(7, 101, 2, 0, map, 2, 600)
end
function setupHero(hero)
  heroes[hero.heroId] = hero
  hero.range = 1000
  hero.FirePos = hero.heroObj
  hero.autoAttack = true
  hero.model.animation:Play('stand')
end
function castSkill(skill, target)
  skill:SetBattleManager(battle)
  skill.tarGo = target
  skill.speed = 2000
  skill.bSkill = true
  skill.rangeX = 30
  skill.onSkillDamageCallBack = function(ids) for _, id in ipairs(ids) do log('skill', id) end end
  skill.onFinish = function(go) log('finish') end
  skill:SetRotation()
  skill:DoMove()
end
function watchCard(card)
  card.offSet_Y = 50
  card.onPress = function(go) log('press') end
  card.onEndDrag = function(go) log('swipe') end
  card.onUp = function(go) log('tap') end
end";

    LuaState lua;
    Battle2DManager battle;

    /// <summary>Starts the program (Lua and the asset manager), then the script's battle on a canvas with a 10 x 10 map.</summary>
    public Battle2DTests()
    {
        lua = Boot.StartLua();
        GameObject canvas = new GameObject("Battle2D");
        canvas.AddComponent<Canvas>();
        battle = canvas.AddComponent<Battle2DManager>();
        Transform map = new GameObject("map").transform;
        map.SetParent(canvas.transform);
        lua.doString(Script);
        lua.getFunction("startBattle").call(battle, map);
    }

    bool Logged(string line)
    {
        foreach (LuaTable.TablePair p in (LuaTable)lua["events"])
            if ((string)p.value == line) return true;
        return false;
    }

    void StartTower()
    {
        lua.getFunction("startTower").call();
        Assert.True(Engine.RunUntil(() => battle._dicHeroObject.ContainsKey(7) && battle._dicBulletObject.ContainsKey(7), 5));
        lua.getFunction("setupHero").call(battle._dicHeroObject[7]);
    }

    [Fact]
    public void MonstersWalkToThePathEndOrLoop()
    {
        lua.doString("battle:CreateMonster(35025, 1, map, 1, 1, 0.1, nil) battle:CreateMonster(99999, 2, map, 2, 2, 0, nil)");

        Assert.True(Engine.RunUntil(() => Logged("over 1 0") && Logged("over 2 888"), 300));
        Assert.False(battle._dicMonsterObject[1].monsterObj.activeSelf);
        MonsterComponent looping = battle._dicMonsterObject[2];
        Assert.Equal(35025, looping.modelId);
        Assert.Equal(2, looping.status);
        Assert.Equal("run", looping.model_c.animation.lastAnimationName);
    }

    [Fact]
    public void TowerInRangeFiresItsBulletHitsAndTheMonsterDies()
    {
        StartTower();
        lua.doString("battle:CreateMonster(35025, 1, map, 1, 1, 0, nil)");
        MonsterComponent monster = null;
        Assert.True(Engine.RunUntil(() => battle._dicMonsterObject.TryGetValue(1, out monster), 5));

        Assert.True(Engine.RunUntil(() => Logged("hit 7 1"), 60));
        Assert.Equal("fire 7 1", ((LuaTable)lua["events"])[1]);
        Assert.Equal("dead", monster.PlayAnimationName);
        Engine.RunFrames(1);
        Assert.False(battle.IsMonsterExist(1));
        Assert.True(monster.monsterObj == null);
    }

    [Fact]
    public void DeletingTheHeroDropsItsBulletInFlight()
    {
        StartTower();
        lua.doString("battle:CreateMonster(35025, 1, map, 1, 1, 0, nil)");
        Assert.True(Engine.RunUntil(() => battle._dicBulletObject[7].Exists(b => b.status == BulletComponent.BulletStatus.Dynamic), 60));
        lua.doString("battle:DeleteHero(7)");
        Engine.RunFrames(10);
        Assert.False(Logged("hit 7 1"));
    }

    [Fact]
    public void SkillProjectileReachesItsTargetAndReportsTheMonstersInRange()
    {
        lua.doString("battle:CreateMonster(35025, 1, map, 1, 1, 0, nil)");
        Engine.RunFrames(5);
        battle._dicMonsterObject[1].bFreeze = true;
        GameObject target = battle._dicMonsterObject[1].monsterObj;
        var skill = new GameObject("skill").AddComponent<Battle2DMoveMono>();
        skill.transform.SetParent(target.transform.parent);
        skill.transform.localPosition = new Vector3(200, -300, 0);
        lua.getFunction("castSkill").call(skill, target);

        Assert.True(Engine.RunUntil(() => Logged("finish"), 60));
        Assert.True((target.transform.position - skill.transform.position).magnitude < 0.01f);
        Assert.True(Logged("skill 1"));
    }

    [Fact]
    public void CardSwipedUpPastItsOffsetIsDraggedOutAndATapIsReleased()
    {
        GameObject canvas = new GameObject("Cards");
        canvas.AddComponent<RectTransform>();
        canvas.AddComponent<Canvas>();
        GameObject card = new GameObject("Card");
        card.AddComponent<RectTransform>().SetParent(canvas.transform, false);
        card.transform.localPosition = new Vector3(100, 100, 0);
        card.AddComponent<UnityEngine.UI.Image>();
        lua.getFunction("watchCard").call(card.AddComponent<DragMon>());

        Boot.Mouse(100, 100, true);
        Boot.Mouse(100, 130, true);
        Boot.Mouse(100, 200, true);
        Boot.Mouse(100, 200, false);
        Assert.True(Logged("swipe"));
        Assert.False(Logged("tap"));

        Boot.Mouse(100, 100, true);
        Boot.Mouse(100, 100, false);
        Assert.True(Logged("tap"));
    }
}
