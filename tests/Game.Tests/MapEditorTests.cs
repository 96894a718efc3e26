using System.IO;
using System.Linq;
using SLua;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The map editor as the host opens it (--scene MapEditor/MapEditor), used through the host's input feed.</summary>
[Collection("Engine")]
public class MapEditorTests
{
    /// <summary>Hands the events to the host, one a frame, as lines of its input file.</summary>
    static void Feed(params string[] events)
    {
        Program.Run(events.Length + 1, events.Select((e, i) => (i + 1) + " " + e).ToArray());
    }

    static string[] Click(int x, int y) { return new[] { "move " + x + " " + y, "down", "up" }; }

    static string[] CellTexts(Transform table)
    {
        return table.Cast<Transform>().Where(c => c.gameObject.activeSelf).Select(c => c.Find("Text").GetComponent<Text>().text).ToArray();
    }

    [Fact]
    public void PathMarkedOnTheGridIsSavedReadBackAndTurnedIntoLua()
    {
        string data = Boot.CopyAssets();
        File.WriteAllText(Path.Combine(data, "Resources/UI/Texture/Battle2DMap/map_2.jpg"), "");   // a .jpg background, listed first: the one in hand
        Transform editor = Boot.Start(data, scene: "MapEditor/MapEditor").transform;
        Engine.Step();

        // A 4x4 grid with one path: (0,0), then diagonally to (2,2), then on to (2,3), passed over with 3 held.
        Feed(Click(900, 600).Append("type 4").Concat(Click(1040, 600)).Append("type 4").Concat(Click(900, 560)).Append("type 1").Concat(Click(1040, 560)).ToArray());
        Feed("down Alpha3", "move 59 601", "move 78 582", "move 97 563", "move 116 563", "up Alpha3");
        Feed(Click(59, 601));   // (0,0) the path's teleport point
        // An arrow on (1,1), clicked with 6 held: it shows turned to 0, 90, 180 and 270 (codes 1-4), then hides (8).
        Transform arrow = editor.Find("TableImg").Cast<Transform>().Where(c => c.gameObject.activeSelf).ElementAt(5).Find("arrow");
        Feed("down Alpha6");
        foreach (string code in new[] { "1", "2", "3", "4", "8" })
        {
            Feed(Click(78, 582));
            Assert.Equal((code, code != "8"), (arrow.Find("Text").GetComponent<Text>().text, arrow.gameObject.activeSelf));
        }
        Feed("up Alpha6");
        Feed(Click(900, 480));
        Assert.False(File.Exists(Path.Combine(data, "MapJson", ".json")));   // no level name: nothing written
        Feed(Click(900, 520).Append("type 7").Concat(Click(900, 480)).ToArray());
        Transform table = editor.Find("TableImg");
        string[] marked = CellTexts(table);
        Assert.Equal("2,2,11,false,1-3", marked[10]);

        Feed(Click(900, 240));   // the path cleared
        Assert.NotEqual(marked, CellTexts(table));
        Feed(Click(900, 200).Concat(Click(900, 140)).ToArray());   // the background map_1.png chosen
        Feed(Click(900, 440));   // the file list opens under its dropdown
        int item = editor.Find("openDropdown").GetComponent<Dropdown>().options.FindIndex(o => o.text == "7.json");
        Feed(Click(900, 440 - 30 * (item + 1)).Concat(Click(1040, 480)).ToArray());
        Assert.Equal(marked, CellTexts(table));
        Assert.True(table.Cast<Transform>().First(c => c.gameObject.activeSelf).Find("loopstart").gameObject.activeSelf);   // the teleport point at (0,0) read back
        Assert.Equal(0, editor.Find("dBgDrop").GetComponent<Dropdown>().value);   // the saved .jpg background

        string json = File.ReadAllText(Path.Combine(data, "MapJson/7.json"));
        Directory.CreateDirectory(Path.Combine(data, "MapJson/old"));
        File.WriteAllText(Path.Combine(data, "MapJson/old/8.json"), "{\"LevelName\":\"8\"}");
        Feed(Click(1040, 440));
        using (var lua = new LuaState())
        {
            lua.doString("LuaConfigMgr = {}");
            lua.doFile(Path.Combine(data, "luaScripts/config/data/BattleMapInfoConfig.lua"));
            Assert.Equal(json, lua.doString("return LuaConfigMgr.BattleMapInfoConfig[7].content"));
            Assert.Equal("{\"LevelName\":\"8\"}", lua.doString("return LuaConfigMgr.BattleMapInfoConfig[8].content"));
        }

        Dropdown files = editor.Find("openDropdown").GetComponent<Dropdown>();
        string[] Read(string file) => Click(900, 440).Concat(Click(900, 440 - 30 * (files.options.FindIndex(o => o.text == file) + 1))).Concat(Click(1040, 480)).ToArray();
        // A map of two paths read (the second's teleport point at (5,7)), then a new one made and its second path chosen: no teleport point.
        Feed(Read("2.json").Concat(Click(1040, 560)).Concat(Click(720, 390)).ToArray());
        Assert.DoesNotContain(table.Cast<Transform>(), c => c.gameObject.activeSelf && c.Find("loopstart").gameObject.activeSelf);
        // Then a map of one path read: the second path's button is gone, a click there leaves the path shown.
        Feed(Read("1.json").Concat(Click(720, 390)).ToArray());
        Assert.True(table.Cast<Transform>().First(c => c.gameObject.activeSelf).Find("index").gameObject.activeSelf);
        Feed(Click(1040, 240));
        Assert.True(Engine.QuitRequested);
    }
}
