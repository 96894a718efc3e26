using System.Collections.Generic;
using System.Security;

/// <summary>
/// A config table of rows of type T, keyed by each row's key attribute.
/// </summary>
public class ConfigDataBase<T> : ConfigDataCommon where T : ConfigDataItemBase, new()
{
	private Dictionary<string, T> _dataDic = new Dictionary<string, T>();

	public Dictionary<string, T> ConfigDataDic
	{
		get
		{
			return _dataDic;
		}
	}

	/// <summary>
	/// The row with this key, or null when there is none.
	/// </summary>
	public T GetDataByKey(int key)
	{
		T item;
		_dataDic.TryGetValue(key.ToString(), out item);
		return item;
	}

	protected override void ParseRows(SecurityElement root)
	{
		if (root.Children == null)
		{
			return;
		}
		foreach (SecurityElement row in root.Children)
		{
			T item = new T();
			item.Parse(row);
			_dataDic[row.Attribute("key")] = item;
		}
	}
}
