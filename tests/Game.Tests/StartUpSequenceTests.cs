/*
 * Tests the start-up sequence and the runtime services behind it, each test booting on a copy of
 * Assets whose settings point at a local HTTP server. The served version file decides the path: an
 * equal program version runs start-up to the end, a newer one opens the package URL and stops
 * before Lua starts, and an unreachable server sets a timed-out flag while start-up goes on. The
 * log hook records Unity log lines so progress can be checked by their text. Other tests cover
 * HTTP answers in Lua, scene switching, payment, pause and resume, and input fed through the
 * host's input file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Scene;
using UnityEngine;
using Xunit;

/// <summary>The start-up sequence from the host's start, against a version server of the test's own on 127.0.0.1.</summary>
[Collection("Engine")]
public class StartUpSequenceTests : IDisposable
{
    /// <summary>
    /// Paths the server answers, keyed without the leading slash; each test fills this before
    /// start-up, because the sequence requests version.xml.
    /// </summary>
    readonly Dictionary<string, string> _files = new Dictionary<string, string>();
    readonly List<string> _log = new List<string>();
    readonly HttpListener _server;
    readonly string _url;

    public StartUpSequenceTests()
    {
        // An unknown path gets a 404 whose body is "no " followed by the path, which the HTTP test
        // expects to see in Lua.
        _server = Boot.Serve(out _url, path => _files.TryGetValue(path, out string body) ? (200, Encoding.UTF8.GetBytes(body)) : (404, Encoding.UTF8.GetBytes("no " + path)));
        // The hook is added before any start so start-up lines are caught, and Dispose removes it
        // along with closing the server.
        Application.logMessageReceived += OnLog;
    }

    public void Dispose()
    {
        Application.logMessageReceived -= OnLog;
        _server.Close();
    }

    /// <summary>
    /// The handler and Logged both lock the list, so adding a line and searching never overlap.
    /// </summary>
    void OnLog(string text, string stack, LogType type) { lock (_log) _log.Add(text); }
    bool Logged(string text) { lock (_log) return _log.Any(l => l.Contains(text)); }

    /// <summary>Starts the program as the host does, on a copy of the repository's Assets with the settings pointing at versionServer.</summary>
    static void StartAgainst(string versionServer)
    {
        // The entry script require('main') runs the game's own main script after the entry has
        // been switched.
        Boot.Start(Boot.CopyAssets("require('main')", versionServer));
    }

    [Fact]
    public void UpToDateVersionRunsTheSequenceToTheEnd()
    {
        _files["version.xml"] = "<version program=\"1.0.0\" source=\"0\"/>";
        StartAgainst(_url);
        Assert.True(Boot.RunUntil(() => Logged("StartUp: done")));
        // The entry module shows as loaded in Lua's package table.
        Assert.Equal(true, Lua()["package.loaded." + ClientDefine.LUA_ENTRY]);
        Assert.False(sdk.SDKManager.bUpdateServreTimedOut);
        Assert.False(UnityEngine.Object.FindObjectOfType<StartUpScene>().VersionCheckIsShow());
    }

    [Fact]
    public void NewerProgramOnTheServerTakesThePackageUpdateAndStops()
    {
        _files["version.xml"] = "<version program=\"1.1.0\" source=\"0\"/>";
        StartAgainst(_url);
        Assert.True(Boot.RunUntil(() => UnityEngine.Object.FindObjectOfType<StartUpScene>().VersionCheckIsShow()));
        // The update opens the new version's package URL on the same server.
        Assert.True(Logged("OpenURL " + _url + "package/1.1.0"));
        // A few more frames confirm the sequence stays stopped: no done line appears and no Lua
        // server exists.
        Engine.RunFrames(5);
        Assert.False(Logged("StartUp: done"));
        Assert.Null(sluaAux.luaSvrManager.getInstance().luaSvr);
    }

    [Fact]
    public void UnreachableVersionServerIsNotedAndTheStartGoesOn()
    {
        // A port that was free a moment ago, so nothing is listening and the version request
        // fails.
        StartAgainst("http://127.0.0.1:" + Boot.FreePort() + "/");
        Assert.True(Boot.RunUntil(() => Logged("StartUp: done")));
        Assert.Equal(true, Lua().doString("return sdk.SDKManager.bUpdateServreTimedOut"));
    }

    [Fact]
    public void LuaHearsTheAnswerOfAnHttpMessageAndOfAFailedOne()
    {
        _files["version.xml"] = "<version program=\"1.0.0\" source=\"0\"/>";
        _files["hello"] = "hi";
        // The entry posts to a path the server knows and sends to one it doesn't, and
        // OnHttpMessage records each answer as code and text.
        Boot.Start(Boot.CopyAssets(@"require('main')
answers = {}
function OnHttpMessage(text, code) answers[#answers + 1] = code .. ' ' .. text end
Scene.GameSceneManager.SceneMono:PostHttpMessage('" + _url + @"hello', 'a=1')
Scene.GameSceneManager.SceneMono:SendHttpMessage('" + _url + "gone')", _url));
        Boot.RunStartUp();
        // #answers arrives as a double, and the pattern match waits until both answers are in.
        Assert.True(Boot.RunUntil(() => Lua().doString("return #answers") is double n && n == 2));
        // The answers are sorted because the server handles requests side by side, so they can
        // arrive in either order.
        Assert.Equal(new object[] { "200 hi", "404 no gone" }, new[] { Lua().doString("return answers[1]"), Lua().doString("return answers[2]") }.OrderBy(a => a));
    }

    [Fact]
    public void ScenesSwitchByConfigAndReturnThroughTheBackStack()
    {
        Boot.StartLua();
        GameSceneManager scenes = Utils.Singleton<GameSceneManager>.getInstance();
        Assert.Equal(1, scenes.GetSceneConfig("Battle3DScene").battleScene);
        // Unknown scene names are ignored: after a frame the current scene is still StartUpScene
        // and the back stack is empty.
        scenes.ChangeToScene("NoSuchScene");
        scenes.LoadSceneInBack("NoSuchScene");
        Engine.Step();
        Assert.False(scenes.HasSceneConfig("NoSuchScene"));
        Assert.Equal("StartUpScene", GameSceneManager.sCurSenceName);
        Assert.False(scenes.IsInBackScene("StartUpScene"));

        Lua().doString("Scene.GameSceneManager:ChangeToScene('MainScene')");
        Assert.True(Engine.RunUntil(() => GameSceneManager.sCurSenceName == "MainScene"));
        GameObject main = GameObject.Find("Scene/World").transform.parent.gameObject;
        Assert.NotNull(GameObject.Find("UIRoot/SceneCameraScale"));
        Assert.Same(GameSceneManager.sceneCameraObj, StartUpScene._sceneCamera.gameObject);

        // LoadSceneInBack puts MainScene on the back stack and deactivates its object instead of
        // destroying it.
        scenes.LoadSceneInBack("Battle3DScene");
        Assert.True(Engine.RunUntil(() => GameSceneManager.sCurSenceName == "Battle3DScene"));
        Assert.True(scenes.IsInBackScene("MainScene"));
        Assert.False(main.activeSelf);
        GameObject battle = scenes.CurSceneObject;

        // Going back destroys the battle scene's object, which Unity's == compares equal to null,
        // reactivates the kept MainScene object and takes it off the back stack.
        scenes.ChageToBackScene("MainScene");
        Engine.Step();
        Assert.Same(main, scenes.CurSceneObject);
        Assert.True(main.activeSelf);
        Assert.True(battle == null);
        Assert.False(scenes.IsInBackScene("MainScene"));
        Assert.NotNull(GameObject.Find("StartUpScene"));
    }

    /// <summary>
    /// The running server's Lua state, which exists only after start-up has created luaSvr.
    /// </summary>
    static SLua.LuaState Lua() { return sluaAux.luaSvrManager.getInstance().luaSvr.luaState; }

    [Fact]
    public void PurchaseThroughTheSDKStaysUnpaid()
    {
        Boot.StartLua();
        // Lua's SDKManager is replaced by a table whose OnPayResult records the product and the
        // result.
        Lua().doString("SDKManager = { OnPayResult = function(self, product, result) payResult = product .. '=' .. result end }");
        Utils.Singleton<sdk.SDKManager>.getInstance().Pay("gem_60", new System.Collections.Hashtable { { "price", 6 } });
        // The result is already in Lua when Pay returns, with the value 0.
        Assert.Equal("gem_60=0", Lua()["payResult"]);
    }

    /// <summary>
    /// The input file pauses the app after a scene switch and resumes it: HomeKey stops the heartbeat and restarts it (a tick
    /// at once); away past its time (300 s, or the time Lua sets), it relogs in (a new connection, with the heartbeat left stopped) and tells Lua.
    /// </summary>
    [Fact]
    public void PauseAndResumeFromTheInputFileStopAndRestartTheHeartbeatOrRelogInWhenAwayTooLong()
    {
        // Port 0 lets the system choose a free port, which is read back for the Lua connect call.
        TcpListener game = new TcpListener(IPAddress.Loopback, 0);
        game.Start();
        Boot.Start(Boot.CopyAssets(@"
UtilTools.ConnectSocket('127.0.0.1', " + ((IPEndPoint)game.LocalEndpoint).Port + @")
UtilTools.HeartBeastSwitch(true)
Scene.GameSceneManager:ChangeToScene('MainScene')
function OnApplicationFocus() focused = Scene.GameSceneManager.sCurSenceName end
function OnApplicationFocusOffline() offline = Scene.GameSceneManager.sCurSenceName end"));
        Boot.RunStartUp();
        // The numbers are frames; the second pause runs from frame 300 to 9700, which is 9400
        // frames, about 313 s at 30 frames a second, beyond the 300 s limit.
        Program.Run(9800, new[] { "100 pause", "200 resume", "300 pause", "9700 resume" });
        Assert.Equal("MainScene", Lua()["focused"]);
        Assert.Equal("MainScene", Lua()["offline"]);
        // Two connections: the one the entry script opened and the new one made on relogin.
        using (TcpClient first = game.AcceptTcpClient())
        using (TcpClient second = game.AcceptTcpClient())
        {
            first.ReceiveTimeout = 2000;
            byte[] ticks = new byte[17];
            // Asking for 17 bytes with a 2 s timeout returns only 16, which shows the first
            // connection closed after two ticks.
            Assert.Equal(16, first.GetStream().ReadAtLeast(ticks, 17, false));   // the first tick and the one on resume, then closed
            byte[] tick = { 0, 0, 0, 4, 0, 0, 0x2E, 0xEA };   // length 4, CS_CTickRequest (12010), no body
            Assert.Equal(tick.Concat(tick), ticks.Take(16));
            // Nothing arrives on the new connection within 200 ms, so the heartbeat stays stopped
            // after the relogin.
            Assert.False(second.Client.Poll(200000, SelectMode.SelectRead));

            Lua().doString("UtilTools.SetHomeKeyAlwaysRelogin(false, 10)");
            Program.Run(700, new[] { "10 pause", "610 resume" });   // 20 s away, past the 10 s Lua set
            // Restores the 300 s setting after the shorter time Lua set.
            HomeKey.SetAlwaysRelogin(false, 300);
            // Pending shows that another connection is waiting, meaning the short absence
            // triggered a relogin.
            Assert.True(game.Pending());   // relogged in once more
        }
        // Resets the client's network before the listener stops.
        network.protobuf.ClientNetwork.Instance.Init();
        game.Stop();
    }

    /// <summary>After ChangeToScene, Lua makes a window; the input file's click reaches its button's handler, and its drag moves a DragToPoint's target.</summary>
    [Fact]
    public void AWindowLuaMadeAfterASceneSwitchHearsAClickAndADragFromTheInputFile()
    {
        // Lua's GameSceneManager table receives OnSceneLoaded after ChangeToScene, so the window
        // exists only after the switch.
        string assets = Boot.CopyAssets(@"
GameSceneManager = { OnSceneLoaded = function(self, scene)
  asset.AssetManager:InstantiateForLua('UI/DeviceWin', function(win)
    UtilTools.OnClickListener(win.transform:Find('Ok').gameObject, function() clicked = scene end)
    win.transform:Find('Handle').gameObject:GetComponent(DragToPoint).onDrag = function(go) dragged = go.name end
  end)
end }
Scene.GameSceneManager:ChangeToScene('MainScene')");
        // Prefab text: one object per line, children indented under their parent, with components
        // and field settings after the colon; Handle's DragToPoint moves Marker within Region.
        File.WriteAllText(Path.Combine(assets, "Resources/UI/DeviceWin.prefab"), @"DeviceWin: RectTransform, Canvas
  Ok: RectTransform localPosition=(10,10,0) sizeDelta=(40,40), UnityEngine.UI.Image, UnityEngine.UI.Button
  Region: RectTransform localPosition=(300,300,0) sizeDelta=(400,300), UnityEngine.UI.Image
  Handle: RectTransform localPosition=(300,300,0) sizeDelta=(100,50), UnityEngine.UI.Image, DragToPoint Target=Marker RectTransform=Region
  Marker: RectTransform");
        Boot.Start(assets);
        Boot.RunStartUp();
        // Frames 90 to 91 click Ok at (10,10); frames 93 to 96 press on Handle at (300,300) and
        // drag it to (360,340).
        Program.Run(100, new[] { "90 move 10 10", "90 down", "91 up", "93 move 300 300", "93 down", "94 move 330 320", "95 move 360 340", "96 up" });
        Assert.Equal("MainScene", Lua()["clicked"]);
        Assert.Equal("Handle", Lua()["dragged"]);
        // The marker ends at the last drag position.
        Assert.Equal(new Vector3(360, 340, 0), GameObject.Find("DeviceWin(Clone)/Marker").transform.position);
    }
}
