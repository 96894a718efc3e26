/*
 * Runs the game's Lua 2D tower defence under the test engine and checks the outcome through the
 * strings the script logs. Script is started by Boot.StartLua, or copied into an assets folder for
 * the card test. Its callbacks append lines such as 'fire 1 11' to the Lua global events, which
 * Logged scans. It also sets the globals battle and skillObj, which the tests cast back to C#
 * objects. Each test waits with Engine.RunUntil for a logged line or a manager state, then steps
 * more frames with Engine.RunFrames before checking what must stay unchanged.
 */
using System.IO;
using System.Collections.Generic;
using System.Linq;
using SLua;
using UnityEngine;
using Xunit;

/// <summary>
/// The 2D tower defence as the game's Lua runs it: an entry script opens the shipped window prefab, reads its map from
/// BattleMapInfoConfig.lua, places a tower on each of the map's set points, sends two waves and casts the shipped skill
/// projectile; all through the bindings.
/// </summary>
[Collection("Engine")]
public class Battle2DTests
{
    /// <summary>
    /// Monster uids come out as 11 and 12 for wave 1 and 21 and 22 for wave 2. Each bullet or skill
    /// hit takes one hp, so 11 (hp 2) dies after two hits while 12 (hp 9) can outlast its path.
    /// Grid cells are made 1-based, and position maps cell centres onto a 640 by 1136 span around
    /// the origin: if MapX were 8, cell x 1 would give 40 * 1 - 320 = -280. A path's loop index is
    /// the 0-based place of its loopX/loopY point, or -1 when no point matches.
    /// </summary>
    const string Script = @"
-- A 2D battle as the game's Lua runs one: the window, map 2 of BattleMapInfoConfig, a tower on each set point, two waves.
LuaConfigMgr = {}
require('config.data.BattleMapInfoConfig')
events = {}
local function log(...) local t = {...} for i = 1, #t do t[i] = tostring(t[i]) end events[#events + 1] = table.concat(t, ' ') end

-- The map's fields, read from its JSON (paths and set points are JSON text inside it).
local content = LuaConfigMgr.BattleMapInfoConfig[2].content
local function field(name) return (content:match('""' .. name .. '"":""(.-[^\\])""[,}]'):gsub('\\""', '""')) end
local function cells(text)
  local list = {}
  for x, y in text:gmatch('""X"":(%-?%d+),""Y"":(%-?%d+)') do list[#list + 1] = {x = tonumber(x) + 1, y = tonumber(y) + 1} end
  return list
end
local sizeX, sizeY = tonumber(field('MapX')), tonumber(field('MapY'))
local function position(c) return {x = 320 / sizeX * (c.x * 2 - 1) - 320, y = 568 / sizeY * (c.y * 2 - 1) - 568, z = 0} end

-- Two waves, the second starting 8 s after the first: monster uid = wave * 10 + its place in the wave.
local waves = {
  {{model = 35025, path = 1, hp = 2, delay = 0}, {model = 35025, path = 1, hp = 9, delay = 1.5}},
  {{model = 35025, path = 2, hp = 6, delay = 8}, {model = 99999, path = 2, hp = 6, delay = 9}},
}
local monsters, skillCast, map = {}, false

local function gone(uid)
  monsters[uid].gone = true
  for _, m in pairs(monsters) do if not m.gone then return end end
  log('over')
end

local function damage(uid)
  local m = monsters[uid]
  if not m or m.gone then return end
  m.hp = m.hp - 1
  if m.hp > 0 then return end
  battle._dicMonsterObject[uid].status = 6
  battle:PlayMonsterDie(uid)
  log('dead', uid)
  gone(uid)
end

local function castSkill(from, target)
  asset.AssetManager:InstantiateForLua('Effects/2D_Effects/Skill/1', function(go)
    go.transform:SetParent(map, false)
    go.transform.position = from.transform.position
    local skill = go:GetComponent(Battle2DMoveMono)
    skill:SetBattleManager(battle)
    skill.tarGo = target
    skill.onSkillDamageCallBack = function(ids) for _, id in ipairs(ids) do log('skill', id) damage(id) end end
    skill.onFinish = function(g) log('skill end') end
    skill:DoMove()
    skillObj = go
  end)
end

asset.AssetManager:InstantiateForLua('UI/Battle2DWin', function(win)
  battle = win:GetComponent(Battle2DManager)
  map = win.transform:Find('map')
  battle:InitMapInfo(sizeX, sizeY)
  local pathsText = field('Path')
  for points, loopX, loopY in pathsText:gmatch('""lstPathPoints"":%[(.-)%].-""loopX"":(%-?%d+),""loopY"":(%-?%d+)') do
    local xs, ys, loop = {}, {}, -1
    for i, c in ipairs(cells(points)) do
      xs[i], ys[i] = c.x, c.y
      if c.x == loopX + 1 and c.y == loopY + 1 then loop = i - 1 end
    end
    battle:AddMonsterPath(xs, ys, loop)
  end
  local towers = cells(field('SetPoints'))
  battle.onHeroCreateCallBack = function(uid, go)
    go.transform.localPosition = position(towers[uid])
    local hero = battle._dicHeroObject[uid]
    hero.FirePos = go
    hero.centerPos = go.transform.localPosition
    hero.range = 200
    hero.autoAttack = true
    hero.model.animation:Play('stand')
    battle:CreateBullet(uid, 101, 2, 0, map, 5, 600)
    log('tower', uid)
  end
  battle.onMonsterCreateCallBack = function(uid, go) battle._dicMonsterObject[uid].speed = 100 end
  battle.onFireCallBack = function(heroId, monsterId, forward)
    log('fire', heroId, monsterId)
    battle._dicHeroObject[heroId].model.animation:Play('attack', 1)
  end
  battle.onBulletMoveComplete = function(heroId, monsterId, bullet)
    log('hit', heroId, monsterId)
    if monsters[monsterId].wave == 2 and not skillCast then
      skillCast = true
      castSkill(battle._dicHeroObject[heroId].heroObj, battle._dicMonsterObject[monsterId].monsterObj)
    end
    damage(monsterId)
  end
  battle.onMonsterMoveOverCallBack = function(uid, go, type)
    if type == 888 then log('loop', uid) return end
    log('escape', uid)
    gone(uid)
  end
  for uid = 1, #towers do battle:CreateHero(uid, map, uid, 31005) end
  for n, wave in ipairs(waves) do
    for i, m in ipairs(wave) do
      monsters[n * 10 + i] = {hp = m.hp, wave = n}
      battle:CreateMonster(m.model, m.model, map, n * 10 + i, m.path, m.delay, nil)
    end
  end
  battle._bPause = false
end)
function watchCard(card)
  card.onPress = function(go) log('press') end
  card.onEndDrag = function(go) log('swipe') end
  card.onUp = function(go) log('tap') end
end";

    LuaState lua;

    /// <summary>
    /// Looks up the global events afresh on each call, so a script that sets events = {} restarts
    /// what later checks see.
    /// </summary>
    bool Logged(string line)
    {
        foreach (LuaTable.TablePair p in (LuaTable)lua["events"])
            if ((string)p.value == line) return true;
        return false;
    }

    /// <summary>
    /// Stays null until the window's instantiation callback has set the global battle, which is why
    /// the waits test it first.
    /// </summary>
    Battle2DManager Battle { get { return (Battle2DManager)lua["battle"]; } }

    [Fact]
    public void TwoWavesWalkTheirPathsAndTheTowersShootThemUntilEachDiesOrEscapes()
    {
        var errors = new List<string>();
        // Only errors are kept, so the missing-model report can be checked after the run.
        Application.LogCallback onLog = (text, stack, type) => { if (type == LogType.Error) errors.Add(text); };
        Application.logMessageReceived += onLog;
        // logMessageReceived is static, so the handler is removed in finally to stop it collecting
        // into later tests.
        try
        {
            lua = Boot.StartLua(Script);
            // 'over' is logged only once every created monster has died or escaped; RunUntil
            // returns false if its limit of 2000 passes first.
            Assert.True(Engine.RunUntil(() => Logged("over"), 2000));
        }
        finally { Application.logMessageReceived -= onLog; }

        Assert.True(Logged("fire 1 11") && Logged("fire 2 21"));
        // Monster 12, with 9 hp, reaches its path's end and escapes, while 22 reports a loop
        // (move-over type 888) before dying.
        Assert.True(Logged("dead 11") && Logged("escape 12") && Logged("loop 22") && Logged("dead 21") && Logged("dead 22"));
        MonsterComponent dead = Battle._dicMonsterObject[11];
        // The position is taken before five more frames so the check below shows the dying monster
        // is no longer moved.
        Vector3 at = dead.monsterObj.transform.localPosition;
        Engine.RunFrames(5);
        Assert.Equal(6, dead.status);
        Assert.Equal("dead", dead.PlayAnimationName);
        Assert.False(dead.monsterObj.activeSelf);
        Assert.Equal(at, dead.monsterObj.transform.localPosition);
        Assert.False(Battle._dicMonsterObject[12].monsterObj.activeSelf);

        // Creating monster 22 with model 99999 logs this error, yet the monster is still made and
        // its modelId reads 35025.
        Assert.Contains("怪物模型为空,ID=99999", errors);
        Assert.Equal(35025, Battle._dicMonsterObject[22].modelId);

        Assert.True(Logged("skill 21") && Logged("skill end"));
        // skillObj is set inside castSkill's instantiation callback, and it must not move once its
        // onFinish has fired.
        var skill = (GameObject)lua["skillObj"];
        Vector3 stopped = skill.transform.position;
        Engine.RunFrames(5);
        Assert.Equal(stopped, skill.transform.position);
    }

    [Fact]
    public void DeletingATowerDropsItsBulletInFlight()
    {
        lua = Boot.StartLua(Script);
        // Waits, up to a limit of 300, until hero 1 has a bullet in Dynamic status, that is, in
        // flight.
        Assert.True(Engine.RunUntil(() => Battle != null && Battle._dicBulletObject.TryGetValue(1, out var bullets) && bullets.Exists(b => b.status == BulletComponent.BulletStatus.Dynamic), 300));
        lua.doString("battle:DeleteHero(1)");
        Engine.RunFrames(10);
        Assert.False(Logged("hit 1 11"));
    }

    [Fact]
    public void AMonsterFrozenOrPlacedFromLuaKeepsItsDrawOrderAndItsHpBar()
    {
        lua = Boot.StartLua(Script);
        // passDis > 0 means monster 12 has started along its path, so both wave-1 monsters are on
        // the map.
        Assert.True(Engine.RunUntil(() => Battle != null && Battle._dicMonsterObject.TryGetValue(12, out var m) && m.passDis > 0, 300));
        Transform first = Battle._dicMonsterObject[11].monsterObj.transform, second = Battle._dicMonsterObject[12].monsterObj.transform;

        // Frozen, the second monster stops but still draws below the first, further along.
        lua.doString("battle._dicMonsterObject[12].bFreeze = true");
        Engine.RunFrames(5);
        // In Unity UI an earlier sibling is drawn underneath later ones, so the frozen monster
        // must still come before monster 11 in the map's child list.
        List<Transform> order = first.parent.Cast<Transform>().ToList();
        Assert.True(order.IndexOf(second) < order.IndexOf(first));

        // Put back on its path's start, the first monster takes its HP bar along.
        var bar = new GameObject("HpBar");
        bar.transform.SetParent(first.parent, false);
        // The bar sits 40 above monster 11. The Lua function below takes the bar as an argument,
        // sets it as hpObj and moves the monster to point 0 of its path. The bar must keep that 40
        // offset.
        bar.transform.localPosition = first.localPosition + new Vector3(0, 40, 0);
        ((LuaFunction)lua.doString("return function(bar) battle._dicMonsterObject[11].hpObj = bar battle:SetMonsterPositionByIndex(11, 0) end")).call(bar);
        Assert.Equal(first.localPosition + new Vector3(0, 40, 0), bar.transform.localPosition);
    }

    [Fact]
    public void CardSwipedUpPastItsOffsetIsDraggedOutAndATapIsReleased()
    {
        // The copy is made with Script, whose watchCard the Lua below calls; the card window is
        // then written into the copy as prefab text.
        string assets = Boot.CopyAssets(Script);
        File.WriteAllText(Path.Combine(assets, "Resources/UI/CardWin.prefab"), @"CardWin: RectTransform, Canvas
  Card: RectTransform localPosition=(100,100,0) sizeDelta=(100,100), UnityEngine.UI.Image, DragMon offSet_Y=50");
        Boot.Start(assets);
        Boot.RunStartUp();
        lua = sluaAux.luaSvrManager.getInstance().luaSvr.luaState;
        lua.doString("asset.AssetManager:InstantiateForLua('UI/CardWin', function(win) card = win.transform:Find('Card').gameObject:GetComponent(DragMon) watchCard(card) end)");
        // Two frames let the instantiation callback run and watchCard set the handlers before any
        // input arrives.
        Engine.RunFrames(2);

        // From (100,100) the drag first moves 30 up, within offSet_Y 50, then 100 up, past it,
        // before the release. This must count as a swipe and give no tap.
        Boot.Mouse(100, 100, true);
        Boot.Mouse(100, 130, true);
        Boot.Mouse(100, 200, true);
        Boot.Mouse(100, 200, false);
        Assert.True(Logged("swipe"));
        Assert.False(Logged("tap"));

        Boot.Mouse(100, 100, true);
        Boot.Mouse(100, 100, false);
        Assert.True(Logged("tap"));

        // With no onPress handler, a tap after a swipe is still released.
        lua.doString("card.onPress = nil events = {}");
        // The same swipe and tap with onPress cleared. Since events was emptied, both lines must
        // come from this round.
        Boot.Mouse(100, 100, true);
        Boot.Mouse(100, 130, true);
        Boot.Mouse(100, 200, true);
        Boot.Mouse(100, 200, false);
        Boot.Mouse(100, 100, true);
        Boot.Mouse(100, 100, false);
        Assert.True(Logged("swipe") && Logged("tap"));

        // With no onUp handler, a swipe is still heard.
        lua.doString("card.onUp = nil events = {}");
        Boot.Mouse(100, 100, true);
        Boot.Mouse(100, 130, true);
        Boot.Mouse(100, 200, true);
        Boot.Mouse(100, 200, false);
        Assert.True(Logged("swipe"));
    }
}
