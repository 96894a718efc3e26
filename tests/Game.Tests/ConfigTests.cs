using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class ConfigTests
{
    static ConfigDataMgr StartWith(string assets)
    {
        Program.Start(assets, Path.Combine(Path.GetTempPath(), "game-tests", Path.GetRandomFileName()));
        Boot.RunStartUp();
        return Utils.Singleton<ConfigDataMgr>.getInstance();
    }

    // A copy of the shipped Assets/ whose config folder the test then changes.
    static string CopyAssets()
    {
        string from = Program.FindAssets(), to = Path.Combine(Path.GetTempPath(), "game-tests", Path.GetRandomFileName());
        foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
        {
            string target = Path.Combine(to, Path.GetRelativePath(from, file));
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(file, target);
        }
        return Path.Combine(to, "Resources", "export_xml");
    }

    [Fact]
    public void StartUpLoadsTheShippedTablesWhateverTheCulture()
    {
        CultureInfo culture = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            Boot.Start();
            Boot.RunStartUp();
        }
        finally { CultureInfo.CurrentCulture = culture; }
        ConfigDataMgr mgr = Utils.Singleton<ConfigDataMgr>.getInstance();
        Assert.True(mgr.IsAllConfigLoaded());
        Assert.Equal(1f, mgr.GetConfigLoadProcess());
        HeroBaseConfigItem hero = mgr.HeroCfg.GetDataByKey(31001);
        Assert.Equal(1.25f, hero.scale);
        Assert.Equal(3100101, (int)hero["skill_1"]);
        Assert.Null(mgr.HeroCfg.GetDataByKey(3100));
        SkillBaseConfig skills = mgr.GetData(ConfigDataType.SkillBaseDataConfig) as SkillBaseConfig;
        SkillBaseConfigItem skill = skills.ConfigDataDic[hero.skill_1.ToString()];
        Assert.Equal(1.5f, skill.action);
        Assert.Equal(101, mgr.MagicCfg.GetDataByKey(skill.effect_2).status_id);
        Assert.Equal(3, mgr.ElementCfg.ConfigDataDic.Count);
    }

    [Fact]
    public void MissingFileLeavesItsTableEmptyAndTheLoadUnfinished()
    {
        string dir = CopyAssets(), file = Path.Combine(dir, "element_config.bytes"), aside = file + ".aside";
        File.Move(file, aside);
        ConfigDataMgr mgr = StartWith(Path.GetDirectoryName(Path.GetDirectoryName(dir)));
        Assert.False(mgr.IsAllConfigLoaded());
        Assert.Equal(0.75f, mgr.GetConfigLoadProcess());
        Assert.Empty(mgr.ElementCfg.ConfigDataDic);
        Assert.Equal(4, mgr.HeroCfg.ConfigDataDic.Count);
        File.Move(aside, file);
        mgr.ReloadConfigData();
        Assert.True(mgr.IsAllConfigLoaded());
    }

    [Fact]
    public void SparseRowReadsMissingColumnsAsZeroOrNull()
    {
        string dir = CopyAssets();
        File.WriteAllText(Path.Combine(dir, "hero_base_config.bytes"), "<root><item key=\"40001\" name=\"x\" /></root>");
        HeroBaseConfigItem hero = StartWith(Path.GetDirectoryName(Path.GetDirectoryName(dir))).HeroCfg.GetDataByKey(40001);
        Assert.Equal("x", hero.name);
        Assert.Equal(0, (int)hero["skill_0"]);
        Assert.Equal(0f, hero.scale);
        Assert.Null(hero.desc);
    }

    [Fact]
    public void LuaGetsTheTablesFromConfigDataMgr()
    {
        ConfigDataMgr mgr = StartWith(Program.FindAssets());
        SLua.LuaState lua = sluaAux.luaSvrManager.getInstance().luaSvr.luaState;
        Assert.Same(mgr.SkillCfg, lua.doString("return ConfigDataMgr:GetData(2)"));
        Assert.Equal(true, lua.doString("return ConfigDataMgr:IsAllConfigLoaded()"));
    }
}
