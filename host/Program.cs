// The Unity player's part and no more: points the engine at Assets/, builds the startup scene's objects, runs frames.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Usage: dotnet run --project host -- [--assets DIR] [--persistent DIR] [--frames N] [--input FILE] [--scene PREFAB]
    /// Runs until Application.Quit or N frames (default 300), feeding the device's input from FILE (see Run). With --scene,
    /// the first scene is the prefab at that Resources path (such as the map editor, MapEditor/MapEditor).
    /// </summary>
    public static int Main(string[] args)
    {
        string assets = FindAssets(), persistent = Path.Combine(Path.GetTempPath(), "game-persistent"), scene = null;
        string[] input = new string[0];
        int frames = 300;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--assets") assets = args[i + 1];
            else if (args[i] == "--persistent") persistent = args[i + 1];
            else if (args[i] == "--frames") frames = int.Parse(args[i + 1]);
            else if (args[i] == "--input") input = File.ReadAllLines(args[i + 1]);
            else if (args[i] == "--scene") scene = args[i + 1];
        }
        Debug.Output = Console.Out;
        Start(assets, persistent, scene);
        Run(frames, input, TimeSpan.FromSeconds(Engine.FrameStep));
        Console.WriteLine("Stopped after " + Time.frameCount + " frames" + (Engine.QuitRequested ? " (Application.Quit)" : ""));
        return 0;
    }

    /// <summary>
    /// Loads the first scene: a "Singleton" object for the game's singletons, the UI's event system and one carrying StartUpScene;
    /// or, given a scene, the event system and that prefab (a Resources path) in place of the startup scene's objects.
    /// </summary>
    public static GameObject Start(string assets, string persistent, string scene = null)
    {
        Engine.Reset();
        Engine.Configure(assets, persistent);
        if (scene == null) new GameObject("Singleton");
        UnityEngine.Object.DontDestroyOnLoad(new GameObject("EventSystem", typeof(UnityEngine.EventSystems.EventSystem)));
        if (scene != null)
            return UnityEngine.Object.Instantiate(Resources.Load<GameObject>(scene) ?? throw new FileNotFoundException("No prefab Resources/" + scene));
        GameObject startUp = new GameObject("StartUpScene");
        startUp.AddComponent<Scene.StartUpScene>();
        return startUp;
    }

    /// <summary>
    /// Runs frames 1 to N (until Application.Quit), handing the device's input to the engine before each frame: the input
    /// lines are "FRAME EVENT" (see Feed); empty lines and lines starting with # are skipped. Each frame lasts frameTime at
    /// least (the host's: 1/30 s, as in a player, so that answers over the network come in meanwhile).
    /// </summary>
    public static void Run(int frames, string[] input, TimeSpan frameTime = default)
    {
        var events = input.Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#")).Select(l => l.Split(' ', 2)).ToList();
        for (int frame = 1; frame <= frames && !Engine.QuitRequested; frame++)
        {
            foreach (string[] e in events.Where(e => int.Parse(e[0]) == frame)) Feed(e[1]);
            Engine.Step();
            System.Threading.Thread.Sleep(frameTime);
        }
    }

    /// <summary>
    /// One event of the device: "move X Y" (the mouse to screen pixels X, Y), "down" / "up" (the left mouse button, or the
    /// KeyCode named after it: "down Alpha3"), "type TEXT" (typed on the keyboard, into the input field last pressed), "pause" /
    /// "resume" (the app goes to the background and comes back).
    /// </summary>
    public static void Feed(string e)
    {
        string[] w = e.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w[0] == "move") Input.mousePosition = new Vector3(float.Parse(w[1], CultureInfo.InvariantCulture), float.Parse(w[2], CultureInfo.InvariantCulture), 0);
        else if (w[0] == "down" || w[0] == "up") Input.SetKey(w.Length > 1 ? Enum.Parse<KeyCode>(w[1]) : KeyCode.Mouse0, w[0] == "down");
        else if (w[0] == "pause" || w[0] == "resume") Engine.Pause(w[0] == "pause");
        else if (w[0] == "type") Input.Type(e.Substring(e.IndexOf("type") + 5));
        else throw new FormatException("Unknown input event: " + e);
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
