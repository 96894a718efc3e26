using System.IO;
using System.Linq;
using System.Reflection;
using SLua;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

[Collection("Engine")]
public class MapEditorTests
{
    // The editor scene's objects, one a field of ExportConfigTool named as the field.
    const string Scene = @"
Tool: RectTransform, ExportConfigTool
  Image: RectTransform
    bg: RectTransform
      hpDrag: RectTransform, DragEvent, CanvasGroup
    Arrow: RectTransform
      icon1: RectTransform
      icon2: RectTransform
      icon3: RectTransform
      icon4: RectTransform
      icon5: RectTransform
      icon6: RectTransform
      icon7: RectTransform
  TableImg: RectTransform
  XInput: RectTransform, InputField
    XTxt: RectTransform, Text
  YInput: RectTransform, InputField
    YTxt: RectTransform, Text
  pathNum: RectTransform, InputField
  PopWin: RectTransform
  DropDownBox: RectTransform, Dropdown
  CloseBtn: RectTransform, Button
  YesBtn: RectTransform, Button
  Paths: RectTransform
    SamplePathBtn: RectTransform
  ConsoleTips: RectTransform, Text
  exitBtn: RectTransform, Button
  LevelPanel: RectTransform
    LevelInput: RectTransform, InputField
    Disk: RectTransform, InputField
  OutputBtn: RectTransform, Button
  ReadBtn: RectTransform, Button
  clearPathBtn: RectTransform, Button
  tBgDrop: RectTransform
  dBgDrop: RectTransform, Dropdown
    Label: RectTransform, Text
  bgImage: RectTransform, Image
  toLuaBtn: RectTransform, Button
  fazhen: RectTransform, DragEvent
  MapPathText: RectTransform, Text
  openDropdown: RectTransform, Dropdown
    Label: RectTransform, Text";

    static T Field<T>(ExportConfigTool tool, string name) where T : Component
    {
        object o = typeof(ExportConfigTool).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tool);
        return o as T ?? ((Component)o).GetComponent<T>();
    }

    static string[] CellTexts(Transform table)
    {
        return table.Cast<Transform>().Where(c => c.gameObject.activeSelf).Select(c => c.Find("Text").GetComponent<Text>().text).ToArray();
    }

    [Fact]
    public void PathMarkedOnTheGridIsSavedReadBackAndTurnedIntoLua()
    {
        string data = Boot.CopyAssets();
        Boot.Start(data);
        Boot.RunStartUp();
        GameObject root = Object.Instantiate(Prefab.Parse("Tool", Scene));
        var tool = root.GetComponent<ExportConfigTool>();
        Transform[] all = root.GetComponentsInChildren<Transform>(true);
        foreach (FieldInfo f in typeof(ExportConfigTool).GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => f.IsDefined(typeof(SerializeField)) && f.FieldType != typeof(int)))
        {
            Transform t = all.First(x => x.name == f.Name);
            f.SetValue(tool, f.FieldType == typeof(Transform) ? t : f.FieldType == typeof(GameObject) ? t.gameObject : (object)t.GetComponent(f.FieldType));
        }
        Engine.RunFrames(1);

        // A 4x4 grid with one path: (0,0), then diagonally to (2,2), then on to (2,3).
        Field<InputField>(tool, "pathNum").text = "1";
        Field<Text>(tool, "XTxt").text = "4";
        Field<Text>(tool, "YTxt").text = "4";
        Field<Button>(tool, "YesBtn").onClick.Invoke();
        Transform table = Field<Transform>(tool, "TableImg");
        Input.SetKey(KeyCode.Alpha3, true);
        foreach (int cell in new[] { 0, 5, 10, 11 })
            ExecuteEvents.Execute(table.GetChild(cell).gameObject, new PointerEventData(null), ExecuteEvents.pointerEnterHandler);
        Input.SetKey(KeyCode.Alpha3, false);
        Transform level = Field<Transform>(tool, "LevelPanel");
        level.Find("LevelInput").GetComponent<InputField>().text = "7";
        Field<Button>(tool, "OutputBtn").onClick.Invoke();
        string[] marked = CellTexts(table);
        Assert.Equal("2,2,11,false,1-3", marked[10]);

        Dropdown open = Field<Dropdown>(tool, "openDropdown");
        open.value = open.options.FindIndex(o => o.text == "7.json");
        Field<Button>(tool, "ReadBtn").onClick.Invoke();
        Assert.Equal(marked, CellTexts(table));

        string json = File.ReadAllText(Path.Combine(data, "MapJson/7.json"));
        Directory.CreateDirectory(Path.Combine(data, "MapJson/old"));
        File.WriteAllText(Path.Combine(data, "MapJson/old/8.json"), "{\"LevelName\":\"8\"}");
        Field<Button>(tool, "toLuaBtn").onClick.Invoke();
        LuaState lua = sluaAux.luaSvrManager.getInstance().luaSvr.luaState;
        lua.doString("LuaConfigMgr = {}");
        lua.doFile(Path.Combine(data, "luaScripts/config/data/BattleMapInfoConfig.lua"));
        Assert.Equal(json, lua.doString("return LuaConfigMgr.BattleMapInfoConfig[7].content"));
        Assert.Equal("{\"LevelName\":\"8\"}", lua.doString("return LuaConfigMgr.BattleMapInfoConfig[8].content"));
    }
}
