/*
 * Exercises the game's UI widgets and helper components against the test engine harness by
 * building small object hierarchies, driving them with simulated mouse input or frame steps, and
 * asserting on positions, callbacks, materials and meshes. Canvas and Ui build an overlay canvas
 * and positioned RectTransforms; Piece builds triangle meshes for the mesh-combining test. Input
 * goes through Boot.Mouse as press, move and release events, and time advances through Engine.Step
 * and Engine.RunFrames, so each assertion reflects the state after those calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The "Engine" collection makes xUnit run these tests one at a time rather than in parallel, since
/// they share the global engine state that Engine.Reset and Boot rebuild.
/// </summary>
[Collection("Engine")]
public class UiWidgetTests
{
    /// <summary>An overlay canvas at the screen's origin (screen pixels are world units) with an event system.</summary>
    static Transform Canvas()
    {
        Engine.Reset();
        // Without an EventSystem the simulated mouse events from Boot.Mouse would reach no UI
        // component.
        new GameObject("EventSystem").AddComponent<EventSystem>();
        GameObject canvas = Ui("Canvas", null, 0, 0, 1136, 640);
        canvas.AddComponent<Canvas>();
        return canvas.transform;
    }

    /// <summary>
    /// Creates a UI object with a RectTransform, sized by sizeDelta and placed at localPosition
    /// relative to its parent, then adds the requested components in order.
    /// </summary>
    static GameObject Ui(string name, Transform parent, float x, float y, float w, float h, params Type[] components)
    {
        var go = new GameObject(name);
        var rt = go.AddComponent<RectTransform>();
        // Passing false keeps the local values set below as they are, so x and y are offsets from
        // the parent's pivot rather than world positions.
        rt.SetParent(parent, false);
        rt.localPosition = new Vector3(x, y, 0);
        rt.sizeDelta = new Vector2(w, h);
        foreach (Type t in components) go.AddComponent(t);
        return go;
    }

    [Fact]
    public void DragToPointMovesItsTargetWithinTheRegionOnASwipeAndNotOnATap()
    {
        Transform canvas = Canvas();
        GameObject region = Ui("Region", canvas, 200, 200, 400, 300, typeof(Image));
        GameObject handle = Ui("Handle", canvas, 200, 200, 100, 50, typeof(Image), typeof(DragToPoint));
        var target = new GameObject("Target");
        var drag = handle.GetComponent<DragToPoint>();
        drag.Target = target;
        drag.RectTransform = region.GetComponent<RectTransform>();
        int begins = 0, drags = 0, ends = 0;
        drag.onBeginDrag = go => begins++;
        drag.onDrag = go => drags++;
        drag.onEndDrag = go => ends++;
        Engine.Step();
        // After one step the drag region has shrunk from 400×300 to 350×275; the numbers match the
        // width less half the handle's 100 and the height less half its 50.
        Assert.Equal(new Vector2(350, 275), drag.RectTransform.sizeDelta);

        Boot.Mouse(200, 200, true);
        Boot.Mouse(260, 240, true);
        Boot.Mouse(390, 240, true);   // past the shrunk region's right edge (375): ignored
        Boot.Mouse(390, 240, false);
        // The target stays at the last accepted point, (260, 240), which lies inside the shrunk
        // region.
        Assert.Equal(new Vector3(260, 240, 0), target.transform.position);
        Assert.Equal((1, 1), (drags, ends));
        Assert.Equal(1, begins);

        // A press and release at one point is a tap: no begin, drag or end callback fires.
        Boot.Mouse(200, 200, true);
        Boot.Mouse(200, 200, false);
        Assert.Equal((1, 1), (drags, ends));
        Assert.Equal(1, begins);
    }

    [Fact]
    public void MapDragEventRotatesOnATapAndReportsTheSlotADragEndsOn()
    {
        Transform canvas = Canvas();
        Transform board = Ui("Board", canvas, 300, 300, 600, 600).transform;
        // The slot sits at local (200, 0) on a board centred at (300, 300), so its screen position
        // is (500, 300); the piece at local (−200, 0) is at (100, 300).
        GameObject slot = Ui("Slot", board, 200, 0, 100, 100);
        // The slot carries no Image of its own, so only its Mark child can be hit, yet the
        // assertions below expect the slot to be the one reported.
        Ui("Mark", slot.transform, 0, 0, 80, 80, typeof(Image));
        GameObject piece = Ui("Piece", board, -200, 0, 100, 100, typeof(Image), typeof(Button), typeof(MapDragEvent));
        GameObject shadow = Ui("Shadow", board, -200, 0, 100, 100, typeof(CanvasGroup));
        shadow.SetActive(false);
        var map = piece.GetComponent<MapDragEvent>();
        map.cellShow = shadow;
        map.setAlpha = 0.5f;
        GameObject from = null, to = null;
        map.onEndDrag = (a, b) => { from = a; to = b; };
        Engine.Step();

        Boot.Mouse(100, 300, true);
        Boot.Mouse(100, 300, false);
        // A tap on the piece turns it to 90 degrees about z.
        Assert.Equal(90f, piece.transform.localEulerAngles.z, 3);

        // This press, two moves and release make a drag from the piece's position to the slot's.
        Boot.Mouse(100, 300, true);
        Boot.Mouse(300, 300, true);
        Boot.Mouse(500, 300, true);
        Boot.Mouse(500, 300, false);
        Assert.Same(piece, from);
        Assert.Same(slot, to);
        Assert.True(shadow.activeSelf);
        Assert.Equal(0.5f, shadow.GetComponent<CanvasGroup>().alpha);
        // The shadow ends active at the set alpha and at (300, 300), and the drag leaves the
        // earlier 90-degree rotation unchanged.
        Assert.Equal(new Vector3(300, 300, 0), shadow.transform.position);
        Assert.Equal(90f, piece.transform.localEulerAngles.z, 3);
    }

    [Fact]
    public void GridCellMgrShowsTheVisibleItemsAndRecyclesItsCellsAsItScrolls()
    {
        // The prefab is a vertical ScrollRect 300×500 whose content uses 100×120 cells;
        // Content/Cell is the template, which stays a child of Content.
        GameObject view = UnityEngine.Object.Instantiate(Prefab.Parse("View", @"
View: RectTransform localPosition=(400,300,0) sizeDelta=(300,500), UnityEngine.UI.Image, UnityEngine.UI.ScrollRect content=Content horizontal=false
  Content: RectTransform sizeDelta=(300,500), GridCellMgr cellTemplate=Content/Cell cell_w=100 cell_h=120 createCellType=Auto
    Cell: RectTransform sizeDelta=(100,120)"), Canvas());
        GameObject content = view.transform.Find("Content").gameObject;
        var items = new Dictionary<GameObject, int>();
        // Lists the item indices bound to the currently active children of Content, using the last
        // index each cell was given by the Init callback.
        Func<IEnumerable<int>> shown = () => content.transform.Cast<Transform>().Where(t => t.gameObject.activeSelf).Select(t => items[t.gameObject]).OrderBy(i => i);
        // Auto: a short list gets a cell for each item, a long one (more than three screens) the pool.
        content.GetComponent<GridCellMgr>().Init(5, (cell, item, slot) => items[cell] = item);
        Assert.Equal(Enumerable.Range(0, 5), shown());
        content.GetComponent<GridCellMgr>().Init(30, (cell, item, slot) => items[cell] = item);
        // Fifteen items show at once: three 100-wide columns across 300, by five 120-high rows to
        // cover 500.
        Assert.Equal(Enumerable.Range(0, 15), shown());

        Boot.Mouse(400, 300, true);
        Boot.Mouse(400, 320, true);   // the drag starts here
        Boot.Mouse(400, 680, true);   // three rows of 120 up
        Boot.Mouse(400, 680, false);
        // A 360-pixel drag moves three rows, so rows 3 to 7 hold items 9 to 23, the fifteen values
        // of Range(9, 15).
        Assert.Superset(Enumerable.Range(9, 15).ToHashSet(), shown().ToHashSet());   // rows 3 to 7 now in view
        // One child is the template; the other 18 cells are six rows of three, and their count
        // does not grow while scrolling.
        Assert.Equal(1 + 18, content.transform.childCount);   // the same 18 cells, reused
    }

    [Fact]
    public void GuassBlurMonoPointsTheSceneCameraAtARenderTexture()
    {
        Engine.Reset();
        Scene.GameSceneManager.sceneCameraObj = new GameObject("SceneCamera", typeof(Camera));
        new GameObject("Blur").AddComponent<Utils.GuassBlurMono>();
        Engine.Step();
        RenderTexture target = Scene.GameSceneManager.sceneCameraObj.GetComponent<Camera>().targetTexture;
        // The render texture takes the 1136×640 screen size, the same size Canvas gives the
        // overlay.
        Assert.Equal((1136, 640), (target.width, target.height));
    }

    [Fact]
    public void SkillCooldownUpdateCountsDownAndCallsBackOnce()
    {
        Engine.Reset();
        var go = new GameObject("Skill");
        var cd = go.AddComponent<SkillCooldownUpdate>();
        cd.textLabel = new GameObject("Label").AddComponent<Text>();
        cd.cdImage = new GameObject("Fill").AddComponent<Image>();
        var completed = new List<(GameObject, int, string)>();
        int arrived = 0;
        cd.OnComplete = (o, i, s) => completed.Add((o, i, s));
        cd.OnArrive = o => arrived++;
        // A two-second countdown that reports 7 and "fire" on completion; the arrive callback is
        // set to fire at 0.5 seconds remaining.
        cd.SetEndTime(2f, 7, "fire");
        cd.SetArriveTime(0.5f);

        Engine.RunFrames(36);
        // The values fit 1/30-second frames: 36 frames are 1.2 s, leaving 0.8 s, and a fill of 0.8
        // / 2 = 0.4; with 0.8 s still left the arrive point has not been reached.
        Assert.Equal("0.8", cd.textLabel.text);
        Assert.Equal(0.4f, cd.cdImage.fillAmount, 3);
        Assert.Equal(0, arrived);

        // Another 40 frames pass the two-second end; the label and fill end at zero and each
        // callback has fired exactly once.
        Engine.RunFrames(40);
        Assert.Equal("0.0", cd.textLabel.text);
        Assert.Equal(0f, cd.cdImage.fillAmount);
        Assert.Equal(1, arrived);
        Assert.Equal(new[] { (go, 7, "fire") }, completed);

        // A new countdown calls back again, once.
        cd.SetEndTime(2f, 8, "again");
        // The arrive time set earlier still applies to the new countdown, so the arrive count
        // rises to 2.
        Engine.RunFrames(76);
        Assert.Equal(2, arrived);
        Assert.Equal(new[] { (go, 7, "fire"), (go, 8, "again") }, completed);
    }

    [Fact]
    public void HighLightMonoDimsAnImageStepByStepAndRestoresItsMaterial()
    {
        Engine.Reset();
        var go = new GameObject("Icon");
        Image image = go.AddComponent<Image>();
        Material original = image.material;
        // Starting brightness is 1, so the dimming below is traced from full colour.
        HighLightMono.GetComponent(go).fValue = 1f;

        HighLightMono.ToHighLight(go, 0.4f, 0.2f);
        Engine.RunFrames(2);
        // Two frames after starting the fade toward 0.4, red is at 0.8.
        Assert.Equal(0.8f, image.material.color.r, 3);
        Engine.RunFrames(8);
        Assert.Equal(new Color(0.4f, 0.4f, 0.4f, 1f), image.material.color);
        // Dimming shows a different material instance from the image's original one.
        Assert.NotSame(original, image.material);

        HighLightMono.ToReverse(go, 0.5f);
        Engine.RunFrames(4);
        // Reversing puts back the very same original material object.
        Assert.Same(original, image.material);

        // Dimmed again, the image shows the dimmed material again.
        HighLightMono.ToHighLight(go, 0.4f, 0.2f);
        Engine.RunFrames(2);
        Assert.Equal(0.8f, image.material.color.r, 3);

        // A value applied at once (speed 0) during a fade stays: the fade stops.
        HighLightMono.ToReverse(go, 0f);
        Engine.RunFrames(10);
        Assert.Same(original, image.material);
        HighLightMono.ToHighLight(go, 0.4f, 0.2f);
        Engine.RunFrames(2);
        // Speed 0 sets 0.6 at once and ends the running fade toward 0.4, so ten more frames leave
        // it at 0.6.
        HighLightMono.ToHighLight(go, 0.6f, 0f);
        Engine.RunFrames(10);
        Assert.Equal(0.6f, image.material.color.r, 3);
        HighLightMono.ToReverse(go, 0.2f);
        Engine.RunFrames(2);
        // Likewise, FromTo with speed 0 cancels the reverse fade begun two frames earlier and
        // holds 0.5.
        HighLightMono.FromTo(go, 1f, 0.5f, 0f);
        Engine.RunFrames(10);
        Assert.Equal(0.5f, image.material.color.r, 3);
    }

    [Fact]
    public void GradientTextColoursATextsVerticesByHeight()
    {
        Engine.Reset();
        GameObject go = UnityEngine.Object.Instantiate(Prefab.Parse("Title",
            "Title: RectTransform sizeDelta=(100,40), UnityEngine.UI.Text, GradientText topColor=(255,0,0,255) botColor=(0,0,255,255)"));
        Engine.Step();

        Mesh mesh = go.GetComponent<CanvasRenderer>().GetMesh();
        // Six vertices are expected for the text's mesh.
        Assert.Equal(6, mesh.vertexCount);
        for (int i = 0; i < mesh.vertexCount; i++)
            Assert.Equal(mesh.vertices[i].y > 0 ? (Color32)Color.red : (Color32)Color.blue, mesh.colors32[i]);
    }

    /// <summary>
    /// Builds a child with a one-triangle mesh whose corners are the origin, up and right, scaled
    /// uniformly and placed at a local position.
    /// </summary>
    static GameObject Piece(string name, Transform parent, Vector3 position, float scale, Material material)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent, false);
        go.transform.localPosition = position;
        go.transform.localScale = Vector3.one * scale;
        var mesh = new Mesh { vertices = new[] { Vector3.zero, Vector3.up, Vector3.right }, triangles = new[] { 0, 1, 2 } };
        go.AddComponent<MeshFilter>().sharedMesh = mesh;
        go.AddComponent<MeshRenderer>().sharedMaterial = material;
        return go;
    }

    [Fact]
    public void CombineMeshesMergesTwoChildMeshesIntoOneOnTheParent()
    {
        Engine.Reset();
        var ground = new GameObject("Ground");
        ground.transform.position = new Vector3(10, 0, 0);
        var stone = new Material(Shader.Find("Standard"));
        GameObject a = Piece("A", ground.transform, new Vector3(1, 0, 0), 1, stone);
        GameObject b = Piece("B", ground.transform, new Vector3(0, 2, 0), 2, stone);
        ground.AddComponent<optimization.CombineMeshes>();
        Engine.Step();

        Mesh merged = ground.GetComponent<MeshFilter>().mesh;
        // Merged vertices are in the parent's local space: A's corners shifted by (1, 0, 0), B's
        // scaled by 2 and shifted by (0, 2, 0); the parent's world offset of 10 does not appear.
        Assert.Equal(new[] { new Vector3(1, 0, 0), new Vector3(1, 1, 0), new Vector3(2, 0, 0), new Vector3(0, 2, 0), new Vector3(0, 4, 0), new Vector3(2, 2, 0) }, merged.vertices);
        // Both pieces share one material, so the merge yields a single submesh and a single
        // material on the parent.
        Assert.Equal(1, merged.subMeshCount);
        Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, merged.triangles);
        Assert.Equal(new[] { stone }, ground.GetComponent<MeshRenderer>().sharedMaterials);
        // The source children are deactivated while the parent stays active and is marked static.
        Assert.False(a.activeSelf || b.activeSelf);
        Assert.True(ground.activeInHierarchy && ground.isStatic);
    }

    [Fact]
    public void TimersFireOnceOrPeriodicallyInGameTimeAndNotOnceRemoved()
    {
        Engine.Reset();
        new GameObject("Singleton");
        int once = 0, periodic = 0, removed = 0;
        new Timer(0.5f, () => once++);
        new PeriodicTimer(0.2f, () => periodic++, 0.3f, 1, 3);
        // A timer marked inactive right after creation is expected never to run its callback.
        new Timer(0.1f, () => removed++)._active = false;

        Engine.RunFrames(10);
        // At 1/30-second frames, ten frames are about a third of a second: the periodic timer has
        // fired once and the half-second timer not yet.
        Assert.Equal((0, 1), (once, periodic));
        Engine.RunFrames(20);
        Assert.Equal((1, 3), (once, periodic));
        Engine.RunFrames(30);
        // The periodic timer stops at three calls.
        Assert.Equal((1, 3, 0), (once, periodic, removed));
    }

    [Fact]
    public void LuaReachesTheWidgetsAndAMouseMessageCallsTheLuaHandler()
    {
        SLua.LuaState lua = Boot.StartLua();
        var go = new GameObject("Item");
        var mouse = go.AddComponent<MouseEventMono>();
        ((SLua.LuaFunction)lua.doString(@"return function(item)
            local data = ComponentData.Get(item)
            data.Value = 5
            data.Params = { 'a', 'b' }
            function onTap(o) tapped = o end
        end")).call(go);
        // GetParam(1) returns "b", so C# reads the parameters given from Lua by a zero-based
        // index.
        Assert.Equal((5, "b"), (go.GetComponent<ComponentData>().Value, go.GetComponent<ComponentData>().GetParam(1)));

        // Binds the global Lua function onTap to this object; the OnClick message below calls it
        // with the object, which it stores in the global tapped.
        mouse.RegisterLuaHandler(3, "onTap");
        go.SendMessage("OnClick");
        Assert.Same(go, lua["tapped"]);
    }

    [Fact]
    public void TextHelpersInternAndStampFileNames()
    {
        // A fresh GUID text is unlikely to be in the pool already, and the copy has equal
        // characters but is a separate string object.
        string s = Guid.NewGuid().ToString(), copy = new string(s.ToCharArray());
        Assert.Same(s, UniqueString.Intern(s));
        // Looking up the copy returns the first instance that was interned, not the copy.
        Assert.Same(s, UniqueString.IsInterned(copy));
        UniqueString.Clear();
        Assert.Null(UniqueString.IsInterned(copy));

        // Year 5 is zero-padded to four digits, month and day to two, with hyphens between them.
        Assert.Equal("0005-03-07", SysUtil.FormatDateAsFileNameString(new DateTime(5, 3, 7)));
        // Hours, minutes and seconds are zero-padded and joined by hyphens, and the date part is
        // not included.
        Assert.Equal("09-05-07", SysUtil.FormatTimeAsFileNameString(new DateTime(2020, 1, 1, 9, 5, 7)));
    }
}
