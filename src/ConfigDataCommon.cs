using System.Globalization;
using System.IO;
using System.Security;
using System.Xml;
using UnityEngine;
using Utils;

/// <summary>
/// A config table whatever its rows: loads its exported XML file (one element a row, every column
/// an attribute) and hands the rows to the typed table.
/// </summary>
public abstract class ConfigDataCommon
{
	// Path of the exported file under the asset root, set by each table.
	protected string _fileName;

	private bool _bLoaded = false;

	public bool IsLoaded
	{
		get
		{
			return _bLoaded;
		}
	}

	/// <summary>
	/// Reads the file and parses its rows. A missing file is logged and leaves the table empty and
	/// not loaded. Numbers parse with the invariant culture, as the data is written.
	/// </summary>
	public void Load()
	{
		string text = LoadText(_fileName);
		if (text == null)
		{
			LogSys.LogError("config file missing: " + _fileName);
			return;
		}
		XmlDocument doc = new XmlDocument();
		doc.LoadXml(text);
		CultureInfo culture = CultureInfo.CurrentCulture;
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		try
		{
			ParseRows(ToSecurityElement(doc.DocumentElement));
		}
		finally
		{
			CultureInfo.CurrentCulture = culture;
		}
		_bLoaded = true;
	}

	protected abstract void ParseRows(SecurityElement root);

	// The one place config files are read; Resources paths leave the extension off.
	private static string LoadText(string fileName)
	{
		TextAsset asset = Resources.Load<TextAsset>(Path.ChangeExtension(fileName, null));
		return asset == null ? null : asset.text;
	}

	// SecurityElement.FromString gives null on .NET, so the tree is built from System.Xml's.
	private static SecurityElement ToSecurityElement(XmlElement node)
	{
		SecurityElement element = new SecurityElement(node.Name);
		foreach (XmlAttribute attribute in node.Attributes)
		{
			element.AddAttribute(attribute.Name, SecurityElement.Escape(attribute.Value));
		}
		foreach (XmlNode child in node.ChildNodes)
		{
			if (child is XmlElement)
			{
				element.AddChild(ToSecurityElement((XmlElement)child));
			}
		}
		return element;
	}
}
