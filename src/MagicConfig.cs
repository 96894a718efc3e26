/*
 * Points a ConfigDataBase of MagicConfigItem rows at its exported bytes file.
 */
using System.Security;

public class MagicConfig : ConfigDataBase<MagicConfigItem>
{
	
	public MagicConfig()
	{
		_fileName = "export_xml/magic.bytes";
	}
	
}
