/*
 * Holds an index and string parameters on a GameObject for Lua. Get returns the existing component
 * or adds one, and GetParam returns an empty string for an out-of-range index.
 */
using UnityEngine;
using Utils;


[DisallowMultipleComponent]
[SLua.CustomLuaClass]
public class RenderItem : MonoBehaviour
{
	public int Index;
	public string[] Params;
	
	public static RenderItem Get(GameObject go)
	{
		RenderItem item = go.GetComponent<RenderItem>();
		if (item == null)
		{
			item = go.AddComponent<RenderItem>();
		}
		return item;
	}
	
	public string GetParam(int index)
	{
		if (index < 0 || index >= Params.Length)
		{
			return string.Empty;
		}
		
		return Params[index];
	}
}
