/// <summary>
/// Binds the inherited ConfigDataBase of ElementConfigItem rows to the element_config.bytes export.
/// </summary>
public class ElementConfig : ConfigDataBase<ElementConfigItem>
{
	public ElementConfig ()
	{
        _fileName = "export_xml/element_config.bytes";
	}
}
