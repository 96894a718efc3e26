using UnityEngine;

/// <summary>
/// Returns the Battle3DManager singleton. There is no Lua binding for this one here.
/// </summary>
public class Battle3DManager_STUB: MonoBehaviour 
{
	public static Battle3DManager getInstance()
	{
		return Utils.Singleton<Battle3DManager>.getInstance();
	}
}
