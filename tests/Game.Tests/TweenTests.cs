using DG.Tweening;
using UnityEngine;
using Xunit;

/// <summary>DOTween and iTween as the game calls them, over the engine's frames (30 a second).</summary>
[Collection("Engine")]
public class TweenTests
{
    [Fact]
    public void DOMoveReachesItsEndValueAtItsDurationAndCallsOnComplete()
    {
        Engine.Reset();
        Transform fighter = new GameObject("fighter").transform;
        bool completed = false;
        fighter.DOMove(new Vector3(3f, 0f, 0f), 0.3f).OnComplete(() => completed = true);
        Engine.RunFrames(8);
        Assert.False(completed);
        Assert.InRange(fighter.position.x, 1f, 2.99f);
        Engine.RunFrames(1);
        Assert.True(completed);
        Assert.Equal(new Vector3(3f, 0f, 0f), fighter.position);
    }

    [Fact]
    public void SequencePlaysItsTweensInOrderWithTheIntervalBetween()
    {
        Engine.Reset();
        Transform hurt = new GameObject("hurt").transform;
        bool completed = false;
        Sequence seq = DOTween.Sequence();
        seq.Append(hurt.DOScale(2f, 0.2f));
        seq.AppendInterval(0.1f);
        seq.Append(hurt.DOScale(1.5f, 0.2f).OnComplete(() => completed = true));
        Engine.RunFrames(6);
        Assert.Equal(Vector3.one * 2f, hurt.localScale);
        Engine.RunFrames(3);
        Assert.Equal(2f, hurt.localScale.x, 3);
        Assert.False(completed);
        Engine.RunFrames(6);
        Assert.Equal(Vector3.one * 1.5f, hurt.localScale);
        Assert.True(completed);
    }

    [Fact]
    public void DOKillStopsTheTweensOnTheTransformMidway()
    {
        Engine.Reset();
        GameObject hurt = new GameObject("hurt");
        bool completed = false;
        hurt.transform.DOLocalMoveY(60f, 0.8f).SetEase(Ease.OutQuad).OnComplete(() => completed = true);
        Engine.RunFrames(12);
        float y = hurt.transform.localPosition.y;
        Assert.InRange(y, 1f, 59f);
        hurt.transform.DOKill();
        Engine.RunFrames(30);
        Assert.Equal(y, hurt.transform.localPosition.y);
        Assert.False(completed);
    }

    [Fact]
    public void LuaHearsItsFadeCompleteThroughBindDOTweenEventAndMovesAFighterWithITween()
    {
        SLua.LuaState lua = Boot.StartLua();
        GameObject panel = new GameObject("panel");
        CanvasGroup group = panel.AddComponent<CanvasGroup>();
        GameObject fighter = new GameObject("fighter");
        var run = (SLua.LuaFunction)lua.doString(@"return function(panel, group, fighter, target)
            local fade = DG.Tweening.DOTweenModuleUI.DOFade(group, 0, 0.5)
            DG.Tweening.DOTweenTools.BindDOTweenEvent(3, fade, function(go, idType, id) heard = {go, idType, id} end, panel, 0, 'fade')
            iTween.MoveTo(fighter, iTween.Hash('time', 0.5, 'position', target, 'easetype', iTween.EaseType.easeInQuad, 'ignoretimescale', false))
        end");
        run.call(panel, group, fighter, new Vector3(0f, 0f, 5f));
        Engine.RunFrames(14);
        Assert.Null(lua["heard"]);
        Engine.RunFrames(2);
        Assert.Equal(0f, group.alpha);
        var heard = (SLua.LuaTable)lua["heard"];
        Assert.Same(panel, heard[1]);
        Assert.Equal(3, System.Convert.ToInt32(heard[2]));
        Assert.Equal("fade", heard[3]);
        Assert.Equal(new Vector3(0f, 0f, 5f), fighter.transform.position);
    }

    [Fact]
    public void DOTweenAnimationPlaysTheSettingsItsPrefabHolds()
    {
        Engine.Reset();
        GameObject panel = Object.Instantiate(Prefab.Parse("Panel", @"
Panel: RectTransform
  Title: RectTransform, DG.Tweening.DOTweenAnimation targetIsSelf=false targetGO=. animationType=LocalMove endValueV3=(100,50,0) duration=0.5 easeType=Linear loops=2 loopType=Yoyo isValid=true"));
        Engine.RunFrames(15);
        Assert.Equal(new Vector3(100, 50, 0), panel.transform.localPosition);
        Engine.RunFrames(15);
        Assert.Equal(Vector3.zero, panel.transform.localPosition);
    }
}
