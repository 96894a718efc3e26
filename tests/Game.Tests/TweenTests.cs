/*
 * Tests DOTween and iTween driven by engine frames. One test binds a Lua completion callback to a
 * fade and moves a fighter with iTween alongside it; the other builds a DOTweenAnimation from
 * prefab text and checks that it plays its yoyo loops.
 */
using DG.Tweening;
using UnityEngine;
using Xunit;

/// <summary>DOTween and iTween as the game calls them, over the engine's frames (30 a second).</summary>
[Collection("Engine")]
public class TweenTests
{
    [Fact]
    public void LuaHearsItsFadeCompleteThroughBindDOTweenEventAndMovesAFighterWithITween()
    {
        SLua.LuaState lua = Boot.StartLua();
        GameObject panel = new GameObject("panel");
        CanvasGroup group = panel.AddComponent<CanvasGroup>();
        GameObject fighter = new GameObject("fighter");
        // The Lua function receives the C# objects as arguments, so the tweens act on the same
        // panel, group and fighter that are checked afterwards.
        var run = (SLua.LuaFunction)lua.doString(@"return function(panel, group, fighter, target)
            local fade = DG.Tweening.DOTweenModuleUI.DOFade(group, 0, 0.5)
            DG.Tweening.DOTweenTools.BindDOTweenEvent(3, fade, function(go, idType, id) heard = {go, idType, id} end, panel, 0, 'fade')
            iTween.MoveTo(fighter, iTween.Hash('time', 0.5, 'position', target, 'easetype', iTween.EaseType.easeInQuad, 'ignoretimescale', false))
        end");
        run.call(panel, group, fighter, new Vector3(0f, 0f, 5f));
        // At 30 frames a second, 0.5 s is 15 frames: after 14 the fade has not completed, and 2
        // more frames carry it past its end.
        Engine.RunFrames(14);
        Assert.Null(lua["heard"]);
        Engine.RunFrames(2);
        Assert.Equal(0f, group.alpha);
        var heard = (SLua.LuaTable)lua["heard"];
        Assert.Same(panel, heard[1]);
        // Lua numbers may come back as double, so the id type is converted before comparing.
        Assert.Equal(3, System.Convert.ToInt32(heard[2]));
        Assert.Equal("fade", heard[3]);
        Assert.Equal(new Vector3(0f, 0f, 5f), fighter.transform.position);
    }

    [Fact]
    public void DOTweenAnimationPlaysTheSettingsItsPrefabHolds()
    {
        Engine.Reset();
        // The animation acts on the panel itself and runs two Yoyo loops: out to (100,50,0) in 0.5
        // s, then back.
        GameObject panel = Object.Instantiate(Prefab.Parse("Panel", @"
Panel: RectTransform
  Title: RectTransform, DG.Tweening.DOTweenAnimation targetIsSelf=false targetGO=. animationType=LocalMove endValueV3=(100,50,0) duration=0.5 easeType=Linear loops=2 loopType=Yoyo isValid=true"));
        Engine.RunFrames(15);
        Assert.Equal(new Vector3(100, 50, 0), panel.transform.localPosition);
        Engine.RunFrames(15);
        // The second loop plays the move in reverse, returning the panel to zero.
        Assert.Equal(Vector3.zero, panel.transform.localPosition);
    }
}
