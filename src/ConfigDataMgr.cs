using System;
using System.Collections.Generic;

/// <summary>
/// Holds the config tables, one per ConfigDataType, and loads them.
/// </summary>
public partial class ConfigDataMgr : Utils.Singleton<ConfigDataMgr>
{
	private Dictionary<ConfigDataType, ConfigDataCommon> _dictConfigs = new Dictionary<ConfigDataType, ConfigDataCommon>();

	public HeroBaseConfig HeroCfg
	{
		get
		{
			return GetData(ConfigDataType.HeroData) as HeroBaseConfig;
		}
	}

	public ElementConfig ElementCfg
	{
		get
		{
			return GetData(ConfigDataType.ModelElementConfig) as ElementConfig;
		}
	}

	public SkillBaseConfig SkillCfg
	{
		get
		{
			return GetData(ConfigDataType.SkillBaseDataConfig) as SkillBaseConfig;
		}
	}

	public MagicConfig MagicCfg
	{
		get
		{
			return GetData(ConfigDataType.MagicEffectBaseDataConfig) as MagicConfig;
		}
	}

	/// <summary>
	/// Makes every table and loads it. A table whose file is missing stays empty and unloaded.
	/// </summary>
	public void initialize()
	{
		_dictConfigs[ConfigDataType.ModelElementConfig] = new ElementConfig();
		_dictConfigs[ConfigDataType.HeroData] = new HeroBaseConfig();
		_dictConfigs[ConfigDataType.SkillBaseDataConfig] = new SkillBaseConfig();
		_dictConfigs[ConfigDataType.MagicEffectBaseDataConfig] = new MagicConfig();
		foreach (ConfigDataCommon config in _dictConfigs.Values)
		{
			config.Load();
		}
	}

	/// <summary>
	/// Drops every table; GetData and the Cfg properties give null until the next initialize.
	/// </summary>
	public void ClearAll()
	{
		_dictConfigs.Clear();
	}

	public void DestroyInstance()
	{
		ClearAll();
		Destroy(this);
	}

	public void ReloadConfigData()
	{
		ClearAll();
		initialize();
	}

	public bool IsAllConfigLoaded()
	{
		return LoadedCount() == Enum.GetValues(typeof(ConfigDataType)).Length;
	}

	/// <summary>
	/// The share of tables loaded, 0 to 1.
	/// </summary>
	public float GetConfigLoadProcess()
	{
		return (float)LoadedCount() / Enum.GetValues(typeof(ConfigDataType)).Length;
	}

	public ConfigDataCommon GetData(ConfigDataType type)
	{
		ConfigDataCommon config;
		_dictConfigs.TryGetValue(type, out config);
		return config;
	}

	private int LoadedCount()
	{
		int count = 0;
		foreach (ConfigDataCommon config in _dictConfigs.Values)
		{
			if (config.IsLoaded)
			{
				count++;
			}
		}
		return count;
	}
}
