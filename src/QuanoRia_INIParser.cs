using System.Collections.Generic;
using System.IO;

/// <summary>
/// Reads and writes an INI file: "[Section]" lines, then "key=value" lines. Open loads the file (a missing
/// file is an empty one), WriteValue changes it in memory, Close writes it back if anything changed.
/// </summary>
public class QuanoRia_INIParser
{
    private string _path;
    private bool _dirty;
    private readonly Dictionary<string, Dictionary<string, string>> _sections = new Dictionary<string, Dictionary<string, string>>();

    public void Open(string path)
    {
        _path = path;
        _dirty = false;
        _sections.Clear();
        if (!File.Exists(path))
            return;
        Dictionary<string, string> section = null;
        foreach (string raw in File.ReadAllLines(path))
        {
            string line = raw.Trim();
            if (line.Length == 0 || line.StartsWith(";") || line.StartsWith("#"))
                continue;
            if (line.StartsWith("[") && line.EndsWith("]"))
            {
                section = GetOrAddSection(line.Substring(1, line.Length - 2).Trim());
                continue;
            }
            int eq = line.IndexOf('=');
            if (section != null && eq > 0)
                section[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
        }
    }

    /// <summary>The keys and values of a section, or null if the file has no such section.</summary>
    public Dictionary<string, string> GetOneSection(string section)
    {
        Dictionary<string, string> values;
        return _sections.TryGetValue(section, out values) ? new Dictionary<string, string>(values) : null;
    }

    public void WriteValue(string section, string key, string value)
    {
        GetOrAddSection(section)[key] = value;
        _dirty = true;
    }

    public void Close()
    {
        if (_dirty && _path != null)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(_path)));
            using (StreamWriter writer = new StreamWriter(_path))
            {
                foreach (KeyValuePair<string, Dictionary<string, string>> section in _sections)
                {
                    writer.WriteLine("[" + section.Key + "]");
                    foreach (KeyValuePair<string, string> kv in section.Value)
                        writer.WriteLine(kv.Key + "=" + kv.Value);
                }
            }
        }
        _dirty = false;
    }

    private Dictionary<string, string> GetOrAddSection(string name)
    {
        Dictionary<string, string> section;
        if (!_sections.TryGetValue(name, out section))
            _sections[name] = section = new Dictionary<string, string>();
        return section;
    }
}
