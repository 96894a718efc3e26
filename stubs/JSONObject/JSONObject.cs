// Stand-in for the JSONObject plug-in: an object of string fields written out as JSON text.
using System.Collections.Generic;
using System.Text;

public class JSONObject
{
    private List<KeyValuePair<string, string>> _fields = new List<KeyValuePair<string, string>>();

    public void AddField(string name, string val) { _fields.Add(new KeyValuePair<string, string>(name, val)); }

    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("{");
        for (int i = 0; i < _fields.Count; i++)
        {
            if (i > 0) sb.Append(',');
            sb.Append('"').Append(Escape(_fields[i].Key)).Append("\":\"").Append(Escape(_fields[i].Value)).Append('"');
        }
        return sb.Append('}').ToString();
    }

    private static string Escape(string s) { return (s ?? "").Replace("\\", "\\\\").Replace("\"", "\\\""); }
}
