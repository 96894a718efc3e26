/*
 * Points a ConfigDataBase of SkillBaseConfigItem rows at its exported bytes file.
 */
using System.Security;

public class SkillBaseConfig : ConfigDataBase<SkillBaseConfigItem>
{
	
	public SkillBaseConfig()
	{
		_fileName = "export_xml/skill_base.bytes";
	}
	
}
