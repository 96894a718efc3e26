using System.Collections.Generic;
using System.Security;

/// <summary>
/// One row of a config table. Each item's Parse reads its columns from the row's attributes and
/// also files every value under its column name, where this[column] finds it.
/// </summary>
public abstract class ConfigDataItemBase
{
	protected string _key;

	private Dictionary<string, object> _columns = new Dictionary<string, object>();

	/// <summary>
	/// The parsed value of a column (boxed as the item parsed it), or null for a column the item
	/// never filled.
	/// </summary>
	public object this[string column]
	{
		get
		{
			object value;
			_columns.TryGetValue(column, out value);
			return value;
		}
		set
		{
			_columns[column] = value;
		}
	}

	public abstract void Parse(SecurityElement element);
}
