namespace SLua
{
    using System;

    /// <summary>
    /// The checkDelegate overloads Lua_UtilTools calls, as those in LuaDelegation.cs, through the steps of
    /// LuaDelegation.Battle2D.cs (checkBattle2D, callBattle2D).
    /// </summary>
    public partial class LuaDelegation : LuaObject
    {
        internal static int checkDelegate(IntPtr l, int p, out UnityEngine.Events.UnityAction ua)
        {
            return checkBattle2D(l, p, out ua, (s, d) => () => callBattle2D(s, d));
        }

        internal static int checkDelegate(IntPtr l, int p, out UtilTools.onPlayVideoComplete ua)
        {
            return checkBattle2D(l, p, out ua, (s, d) => () => callBattle2D(s, d));
        }

        internal static int checkDelegate(IntPtr l, int p, out player.ModelDelegate.onModelEvent ua)
        {
            return checkBattle2D(l, p, out ua, (s, d) => a1 => callBattle2D(s, d, a1));
        }
    }
}
