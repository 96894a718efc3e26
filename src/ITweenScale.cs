using UnityEngine;

/// <summary>Lua hands its callbacks to this component through the delegate type below (SLua/LuaDelegation.cs).</summary>
public class ITweenScale : MonoBehaviour
{
    public delegate void onLuaFuncDelegateWithParam(GameObject go);
}
