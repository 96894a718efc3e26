using System.Text;

/// <summary>
/// Joins strings through one reused StringBuilder, for paths and names built every frame.
/// </summary>
public class BetterString
{
    static readonly StringBuilder builder = new StringBuilder();

    public static string Builder(params string[] parts)
    {
        builder.Length = 0;
        for (int i = 0; i < parts.Length; i++)
        {
            builder.Append(parts[i]);
        }
        return builder.ToString();
    }
}
