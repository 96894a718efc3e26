/*
 * Points a ConfigDataBase of HeroBaseConfigItem rows at its exported bytes file.
 */
using System.Security;

public class HeroBaseConfig : ConfigDataBase<HeroBaseConfigItem>
{
	
	public HeroBaseConfig()
	{
		_fileName = "export_xml/hero_base_config.bytes";
	}
	
}
