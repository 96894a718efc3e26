// The Unity player's part and no more: points the engine at Assets/, builds the startup scene's objects, runs frames.
using System;
using System.IO;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Usage: dotnet run --project host -- [--assets DIR] [--persistent DIR] [--frames N]
    /// Runs until Application.Quit or N frames (default 300).
    /// </summary>
    public static int Main(string[] args)
    {
        string assets = FindAssets(), persistent = Path.Combine(Path.GetTempPath(), "game-persistent");
        int frames = 300;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--assets") assets = args[i + 1];
            else if (args[i] == "--persistent") persistent = args[i + 1];
            else if (args[i] == "--frames") frames = int.Parse(args[i + 1]);
        }
        Debug.Output = Console.Out;
        Start(assets, persistent);
        // Each frame lasts its time, as in a player, so that what comes over the network comes in within the frames.
        for (int i = 0; i < frames && !Engine.QuitRequested; i++)
        {
            Engine.Step();
            System.Threading.Thread.Sleep(TimeSpan.FromSeconds(Engine.FrameStep));
        }
        Console.WriteLine("Stopped after " + Time.frameCount + " frames" + (Engine.QuitRequested ? " (Application.Quit)" : ""));
        return 0;
    }

    /// <summary>Loads the first scene: a "Singleton" object for the game's singletons, the UI's event system and one carrying StartUpScene.</summary>
    public static GameObject Start(string assets, string persistent)
    {
        Engine.Reset();
        Engine.Configure(assets, persistent);
        new GameObject("Singleton");
        new GameObject("EventSystem").AddComponent<UnityEngine.EventSystems.EventSystem>();
        GameObject startUp = new GameObject("StartUpScene");
        startUp.AddComponent<Scene.StartUpScene>();
        return startUp;
    }

    /// <summary>The repository's Assets/ folder, looked for upwards from the working folder and from the program's folder.</summary>
    public static string FindAssets()
    {
        foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
            for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
                if (Directory.Exists(Path.Combine(d.FullName, "Assets", "StreamingAssets"))) return Path.Combine(d.FullName, "Assets");
        return Path.GetFullPath("Assets");
    }
}
