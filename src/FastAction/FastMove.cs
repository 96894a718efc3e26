using UnityEngine;

namespace FastAction
{
    /// <summary>Lua hands its callbacks to this component through the delegate type below (SLua/LuaDelegation.cs).</summary>
    public class FastMove : MonoBehaviour
    {
        public delegate void OnMoveEvent(FastMove move);
    }
}
