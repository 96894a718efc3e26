using UnityEngine;

/// <summary>Lua hands its callbacks to this component through the delegate type below (SLua/LuaDelegation.cs).</summary>
public class ButtonEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go, int index, string param);
}
