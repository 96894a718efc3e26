namespace SLua
{
    using System;
    using LuaInterface;

    /// <summary>
    /// The checkDelegate overloads the 2D battle's bindings call, with the same steps as those in
    /// LuaDelegation.cs: nil, a C# delegate in userdata, the wrapper cached on the LuaDelegate, then
    /// a new wrapper that calls the Lua function with the delegate's arguments.
    /// </summary>
    public partial class LuaDelegation : LuaObject
    {
        static int checkBattle2D<T>(IntPtr l, int p, out T ua, Func<IntPtr, LuaDelegate, T> wrap) where T : class
        {
            LuaDelegate delegate2;
            int num = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return num;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (T) LuaObject.checkObj(l, p);
                return num;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (T) delegate2.d;
                return num;
            }
            LuaDLL.lua_pop(l, 1);
            ua = wrap(LuaState.get(l).L, delegate2);
            delegate2.d = ua;
            return num;
        }

        static void callBattle2D(IntPtr l, LuaDelegate delegate2, params object[] args)
        {
            int error = LuaObject.pushTry(l);
            foreach (object a in args)
            {
                LuaObject.pushValue(l, a);
            }
            delegate2.pcall(args.Length, error);
            LuaDLL.lua_settop(l, error - 1);
        }

        internal static int checkDelegate(IntPtr l, int p, out Battle2DManager.MonsterCreateCallBack ua)
        {
            return checkBattle2D(l, p, out ua, (s, d) => (a1, a2) => callBattle2D(s, d, a1, a2));
        }

        internal static int checkDelegate(IntPtr l, int p, out Battle2DManager.MonsterDisappearCallBack ua)
        {
            return checkBattle2D(l, p, out ua, (s, d) => (a1, a2, a3) => callBattle2D(s, d, a1, a2, a3));
        }

        internal static int checkDelegate(IntPtr l, int p, out Battle2DManager.HeroCreateCallBack ua)
        {
            return checkBattle2D(l, p, out ua, (s, d) => (a1, a2) => callBattle2D(s, d, a1, a2));
        }

        internal static int checkDelegate(IntPtr l, int p, out Battle2DManager.OnBulletMoveComplete ua)
        {
            return checkBattle2D(l, p, out ua, (s, d) => (a1, a2, a3) => callBattle2D(s, d, a1, a2, a3));
        }

        internal static int checkDelegate(IntPtr l, int p, out Battle2DManager.OnFireCallBack ua)
        {
            return checkBattle2D(l, p, out ua, (s, d) => (a1, a2, a3) => callBattle2D(s, d, a1, a2, a3));
        }

        internal static int checkDelegate(IntPtr l, int p, out Battle2DManager.OnFireCompleteCallBack ua)
        {
            return checkBattle2D(l, p, out ua, (s, d) => a1 => callBattle2D(s, d, a1));
        }

        internal static int checkDelegate(IntPtr l, int p, out Battle2DMoveMono.onFinishDelegate ua)
        {
            return checkBattle2D(l, p, out ua, (s, d) => a1 => callBattle2D(s, d, a1));
        }

        internal static int checkDelegate(IntPtr l, int p, out Battle2DMoveMono.OnSkillDamageCallBack ua)
        {
            return checkBattle2D(l, p, out ua, (s, d) => a1 => callBattle2D(s, d, new object[] { a1 }));
        }

        internal static int checkDelegate(IntPtr l, int p, out DragMon.OnDragDelegate ua)
        {
            return checkBattle2D(l, p, out ua, (s, d) => a1 => callBattle2D(s, d, a1));
        }

        internal static int checkDelegate(IntPtr l, int p, out PListMono.onFinishDelegate ua)
        {
            return checkBattle2D(l, p, out ua, (s, d) => a1 => callBattle2D(s, d, a1));
        }
    }
}
