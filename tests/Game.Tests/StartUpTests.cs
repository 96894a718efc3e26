using System.IO;
using UnityEngine;
using Xunit;

[CollectionDefinition("Engine", DisableParallelization = true)]
public class EngineCollection { }

/// <summary>Starts the program as the host does, in a fresh persistent folder.</summary>
public static class Boot
{
    public static string Persistent;

    public static GameObject Start()
    {
        Persistent = Path.Combine(Path.GetTempPath(), "game-tests", Path.GetRandomFileName());
        return Program.Start(Program.FindAssets(), Persistent);
    }

    /// <summary>Starts the program and runs the start-up sequence to its end: Lua running its entry script.</summary>
    public static SLua.LuaState StartLua()
    {
        Start();
        RunStartUp();
        return sluaAux.luaSvrManager.getInstance().luaSvr.luaState;
    }

    public static void RunStartUp()
    {
        Assert.True(Engine.RunUntil(() => sluaAux.luaSvrManager.getInstance().luaSvr != null, 100));
    }
}

[Collection("Engine")]
public class StartUpTests
{
    [Fact]
    public void StartUpSceneReadsTheClientSettings()
    {
        ClientDefine.bInited = false;
        ClientDefine.LOGIN_SERVER_PORT = 0;
        Boot.Start();
        Engine.RunFrames(3);
        Assert.True(ClientDefine.bInited);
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
        Object.DestroyImmediate(first);
        Assert.NotSame(first, Counter.getInstance());
    }
}
