using UnityEngine;

/// <summary>Lua hands its callbacks to this component through the delegate type below (SLua/LuaDelegation.cs).</summary>
public class ITweenAlpha : MonoBehaviour
{
    public delegate void onLuaFuncDelegateWithParam(GameObject go);
}
