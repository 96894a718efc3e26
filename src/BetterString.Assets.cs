/// <summary>Joins strings.</summary>
public partial class BetterString
{
	/// <summary>
	/// Joins the parts in order with no separator; null parts count as empty.
	/// </summary>
	public static string Builder(params string[] parts)
	{
		return string.Concat(parts);
	}
}
