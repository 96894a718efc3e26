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
		// DisallowMultipleComponent keeps this to one per object.
		return go.GetComponent<RenderItem>() ?? go.AddComponent<RenderItem>();
	}
	
	public string GetParam(int index)
	{
		// Out-of-range indexes return an empty string instead of throwing.
		if (index < 0 || index >= Params.Length)
		{
			return string.Empty;
		}
		
		return Params[index];
	}
}
