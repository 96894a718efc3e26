/*
 * Checks that the configuration tables load at start-up and can be read from both C# and Lua. The
 * shipped tables are loaded under a German culture, a missing file leaves its table empty and the
 * load short of finished until a reload, and a sparse row reads with default values. StartWith
 * boots on a given Assets folder and waits for start-up before taking the singleton manager, so
 * each test reads tables that are already loaded. Tests that change files work on a copy made by
 * Boot.CopyAssets.
 */
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class ConfigTests
{
    /// <summary>
    /// Boot.Start has to come before RunStartUp, which waits for the Lua server; the manager is
    /// read only after both have run.
    /// </summary>
    static ConfigDataMgr StartWith(string assets)
    {
        Boot.Start(assets);
        Boot.RunStartUp();
        return Utils.Singleton<ConfigDataMgr>.getInstance();
    }

    /// <summary>
    /// The folder inside a copied Assets tree where the config table files live, so tests can
    /// rewrite them or move them aside.
    /// </summary>
    static string ConfigFolder(string assets) { return Path.Combine(assets, "Resources", "export_xml"); }

    [Fact]
    public void StartUpLoadsTheShippedTablesWhateverTheCultureAndLuaGetsThem()
    {
        CultureInfo culture = CultureInfo.CurrentCulture;
        // German uses a comma as its decimal separator, so a parse that followed the current
        // culture would misread values such as 1.25; the finally block restores the culture even
        // if start-up throws.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        SLua.LuaState lua;
        try { lua = Boot.StartLua(); }
        finally { CultureInfo.CurrentCulture = culture; }
        ConfigDataMgr mgr = Utils.Singleton<ConfigDataMgr>.getInstance();
        Assert.True(mgr.IsAllConfigLoaded());
        Assert.Equal(1f, mgr.GetConfigLoadProcess());
        HeroBaseConfigItem hero = mgr.HeroCfg.GetDataByKey(31001);
        Assert.Equal(1.25f, hero.scale);
        Assert.Equal(3100101, (int)hero["skill_1"]);
        // 3100 is not a key, and a missing key gives null rather than an exception.
        Assert.Null(mgr.HeroCfg.GetDataByKey(3100));
        SkillBaseConfig skills = mgr.GetData(ConfigDataType.SkillBaseDataConfig) as SkillBaseConfig;
        // The skill table is keyed by text, so the hero's numeric skill_1 is converted to a string
        // for the lookup.
        SkillBaseConfigItem skill = skills.ConfigDataDic[hero.skill_1.ToString()];
        Assert.Equal(1.5f, skill.action);
        Assert.Equal(101, mgr.MagicCfg.GetDataByKey(skill.effect_2).status_id);
        Assert.Equal(3, mgr.ElementCfg.ConfigDataDic.Count);
        // Lua numbers come back as double; GetData(2) returns the same skill table that
        // ConfigDataType.SkillBaseDataConfig returned above.
        Assert.Equal(1.5, lua.doString("return ConfigDataMgr:GetData(2):GetDataByKey(3100101).action"));
        Assert.Equal(3100101.0, lua.doString("return ConfigDataMgr.HeroCfg:GetDataByKey(31001)['skill_1']"));
        Assert.Null(lua.doString("return ConfigDataMgr:GetData(2):GetDataByKey(1)"));
    }

    [Fact]
    public void MissingFileLeavesItsTableEmptyAndTheLoadUnfinished()
    {
        string assets = Boot.CopyAssets(), file = Path.Combine(ConfigFolder(assets), "element_config.bytes"), aside = file + ".aside";
        File.Move(file, aside);
        ConfigDataMgr mgr = StartWith(assets);
        Assert.False(mgr.IsAllConfigLoaded());
        // With one file gone, progress stops at 0.75 instead of 1, while the other tables still
        // load, as the hero table's 4 rows show.
        Assert.Equal(0.75f, mgr.GetConfigLoadProcess());
        Assert.Empty(mgr.ElementCfg.ConfigDataDic);
        Assert.Equal(4, mgr.HeroCfg.ConfigDataDic.Count);
        File.Move(aside, file);
        // After the file is moved back, a reload finishes the load without restarting the program.
        mgr.ReloadConfigData();
        Assert.True(mgr.IsAllConfigLoaded());
    }

    [Fact]
    public void SparseRowReadsMissingColumnsAsZeroOrNull()
    {
        string assets = Boot.CopyAssets();
        // The row has only a key and a name, so every other column is absent.
        File.WriteAllText(Path.Combine(ConfigFolder(assets), "hero_base_config.bytes"), "<root><item key=\"40001\" name=\"x\" /></root>");
        HeroBaseConfigItem hero = StartWith(assets).HeroCfg.GetDataByKey(40001);
        Assert.Equal("x", hero.name);
        Assert.Equal(0, (int)hero["skill_0"]);
        Assert.Equal(0f, hero.scale);
        Assert.Null(hero.desc);
    }
}
