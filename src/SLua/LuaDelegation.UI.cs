namespace SLua
{
    using System;
    using UnityEngine;

    /// <summary>
    /// The checkDelegate overloads the UI widgets' bindings call, built the same way as the 2D battle's
    /// (nil, a C# delegate in userdata, the wrapper cached on the LuaDelegate, then a new wrapper).
    /// All but SkillCooldownUpdate.TimeArriveCallback's have a twin in LuaDelegation.cs, which replaces them
    /// when it comes into the build.
    /// </summary>
    public partial class LuaDelegation : LuaObject
    {
        internal static int checkDelegate(IntPtr l, int p, out DragToPoint.OnDragDelegate ua)
        {
            return checkBattle2D(l, p, out ua, (s, d) => go => callBattle2D(s, d, go));
        }

        internal static int checkDelegate(IntPtr l, int p, out DragEvent.OnDragDelegate ua)
        {
            return checkBattle2D(l, p, out ua, (s, d) => go => callBattle2D(s, d, go));
        }

        internal static int checkDelegate(IntPtr l, int p, out DragEvent.OnDragEndDelegate ua)
        {
            return checkBattle2D(l, p, out ua, (s, d) => (from, to) => callBattle2D(s, d, from, to));
        }

        internal static int checkDelegate(IntPtr l, int p, out GridCellMgr.OnShowItemDelegate ua)
        {
            return checkBattle2D(l, p, out ua, (s, d) => (item, wrapIndex, realIndex) => callBattle2D(s, d, item, wrapIndex, realIndex));
        }

        internal static int checkDelegate(IntPtr l, int p, out MouseEventMono.VoidDelegate ua)
        {
            return checkBattle2D(l, p, out ua, (s, d) => go => callBattle2D(s, d, go));
        }

        internal static int checkDelegate(IntPtr l, int p, out MouseEventMono.DragDelegate ua)
        {
            return checkBattle2D(l, p, out ua, (s, d) => (draged, to) => callBattle2D(s, d, draged, to));
        }

        internal static int checkDelegate(IntPtr l, int p, out SkillCooldownUpdate.TimeOverCallback ua)
        {
            return checkBattle2D(l, p, out ua, (s, d) => (go, iParam, sParam) => callBattle2D(s, d, go, iParam, sParam));
        }

        internal static int checkDelegate(IntPtr l, int p, out SkillCooldownUpdate.TimeArriveCallback ua)
        {
            return checkBattle2D(l, p, out ua, (s, d) => go => callBattle2D(s, d, go));
        }

        internal static int checkDelegate(IntPtr l, int p, out Action ua)
        {
            return checkBattle2D(l, p, out ua, (s, d) => () => callBattle2D(s, d));
        }

        internal static int checkDelegate(IntPtr l, int p, out UIEventListener.VoidDelegate ua)
        {
            return checkBattle2D(l, p, out ua, (s, d) => go => callBattle2D(s, d, go));
        }
    }
}
