using System.Security;

/// <summary>
/// One element row (water, fire, wind: EHeroElementType's values are the keys).
/// </summary>
public class ElementConfigItem : ConfigDataItemBase
{

	private object _name;

	public ElementConfigItem()
	{
	}

	public string key
	{
		get
		{
			return _key;
		}
	}

	public string name
	{
		get
		{
			return (string)_name;
		}
	}

	public override void Parse(SecurityElement element)
	{
		_key = element.Attribute("key");
        this["key"] = _key;
		_name = element.Attribute("name");
        this["name"] = _name;
	}
}
