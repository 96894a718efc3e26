using UnityEngine;

/// <summary>Lua hands its callbacks to this component through the delegate type below (SLua/LuaDelegation.cs).</summary>
public class GoldFishEffect : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go, GameObject target, int index);
}
