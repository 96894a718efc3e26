using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

[CollectionDefinition("Engine", DisableParallelization = true)]
public class EngineCollection { }

/// <summary>Starts the program as the host does, in a fresh persistent folder; the setup the tests share.</summary>
public static class Boot
{
    public static string Persistent;

    /// <summary>Starts on the given Assets/ (the repository's by default) and persistent folder (a fresh one by default), with the host's --scene if given.</summary>
    public static GameObject Start(string assets = null, string persistent = null, string scene = null)
    {
        Persistent = persistent ?? Path.Combine(Path.GetTempPath(), "game-tests", Path.GetRandomFileName());
        return Program.Start(assets ?? Program.FindAssets(), Persistent, scene);
    }

    /// <summary>Starts the program and runs the start-up sequence to its end: Lua running its entry script.</summary>
    public static SLua.LuaState StartLua()
    {
        Start();
        RunStartUp();
        return sluaAux.luaSvrManager.getInstance().luaSvr.luaState;
    }

    /// <summary>Starts on a copy of Assets/ whose Lua entry script (LUA_ENTRY) is the given one, and runs the start-up sequence to its end.</summary>
    public static SLua.LuaState StartLua(string entryScript)
    {
        Start(CopyAssets(entryScript));
        RunStartUp();
        return sluaAux.luaSvrManager.getInstance().luaSvr.luaState;
    }

    public static void RunStartUp()
    {
        Assert.True(RunUntil(() => sluaAux.luaSvrManager.getInstance().luaSvr != null));
    }

    /// <summary>Runs frames, each lasting a millisecond at least so that answers over the network come in, until the condition holds.</summary>
    public static bool RunUntil(Func<bool> condition, int maxFrames = 2000)
    {
        return Engine.RunUntil(() => { System.Threading.Thread.Sleep(1); return condition(); }, maxFrames);
    }

    /// <summary>A copy of the repository's Assets/ that a test may change.</summary>
    public static string CopyAssets()
    {
        string from = Program.FindAssets(), to = Path.Combine(Path.GetTempPath(), "game-tests", Path.GetRandomFileName(), "Assets");
        foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
        {
            string target = Path.Combine(to, Path.GetRelativePath(from, file));
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(file, target);
        }
        return to;
    }

    /// <summary>A copy of the repository's Assets/ whose Lua entry script (LUA_ENTRY) is the given text.</summary>
    public static string CopyAssets(string entryScript)
    {
        return SetEntry(CopyAssets(), entryScript);
    }

    /// <summary>Makes the given text the Lua entry script (LUA_ENTRY) of a copy of Assets/.</summary>
    public static string SetEntry(string assets, string entryScript)
    {
        string ini = Path.Combine(assets, "StreamingAssets", "ClientDefine.ini");
        File.WriteAllText(Path.Combine(assets, "luaScripts", "entry.lua"), entryScript);
        File.WriteAllText(ini, File.ReadAllText(ini).Replace("LUA_ENTRY=main", "LUA_ENTRY=entry"));
        return assets;
    }

    /// <summary>
    /// A copy of Assets/ whose Lua entry script is entryScript and whose settings point the version server (and the URLs on it)
    /// at server; lines added to the asset list and the bundles' dependencies.
    /// </summary>
    public static string CopyAssets(string entryScript, string server, string assetsList = "", string dependencies = "")
    {
        string assets = CopyAssets(entryScript), streaming = Path.Combine(assets, "StreamingAssets"), ini = Path.Combine(streaming, "ClientDefine.ini");
        File.WriteAllText(ini, File.ReadAllText(ini).Replace("http://127.0.0.1:8080/", server));
        File.AppendAllText(Path.Combine(streaming, "assetslist.txt"), assetsList);
        File.AppendAllText(Path.Combine(streaming, "assetsdependencies.txt"), dependencies);
        return assets;
    }

    public static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    /// <summary>An HTTP server of the test's own on 127.0.0.1 (its address in url): answer gives each path's status and body, requests answered side by side.</summary>
    public static HttpListener Serve(out string url, Func<string, (int, byte[])> answer)
    {
        var server = new HttpListener();
        url = "http://127.0.0.1:" + FreePort() + "/";
        server.Prefixes.Add(url);
        server.Start();
        Task.Run(() =>
        {
            while (server.IsListening)
            {
                HttpListenerContext context;
                try { context = server.GetContext(); } catch (Exception) { return; }
                Task.Run(() =>
                {
                    (int status, byte[] body) = answer(context.Request.Url.AbsolutePath.TrimStart('/'));
                    context.Response.StatusCode = status;
                    if (body != null) context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                });
            }
        });
        return server;
    }

    /// <summary>One frame with the mouse at (x, y), its button held or not, fed as the host feeds its input file.</summary>
    public static void Mouse(float x, float y, bool held)
    {
        Program.Feed("move " + x + " " + y);
        Program.Feed(held ? "down" : "up");
        Engine.Step();
    }
}

[Collection("Engine")]
public class StartUpTests
{
    [Fact]
    public void StartUpSceneReadsTheClientSettings()
    {
        ClientDefine.bInited = sdk.SDKManager.bInited = false;
        ClientDefine.LOGIN_SERVER_PORT = 0;
        Boot.Start();
        Engine.RunFrames(3);
        Assert.True(ClientDefine.bInited && sdk.SDKManager.bInited);
        Assert.Equal(9000, ClientDefine.LOGIN_SERVER_PORT);
        Assert.Equal("1.0.0", ClientDefine.LOCAL_PROGRAM_VERSION);
        Assert.True(ClientDefine.LUA_MODULE);
    }

    class Counter : Utils.Singleton<Counter> { }

    [Fact]
    public void SingletonLivesOnTheSingletonObjectAndOnlyThere()
    {
        Engine.Reset();
        Assert.Null(Counter.getInstance());
        GameObject holder = new GameObject("Singleton");
        Counter first = Counter.getInstance();
        Assert.Same(holder, first.gameObject);
        Assert.Same(first, Counter.getInstance());
        UnityEngine.Object.DestroyImmediate(first);
        Assert.NotSame(first, Counter.getInstance());
    }
}
