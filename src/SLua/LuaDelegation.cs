/*
 * Turns the value at stack slot p of a Lua state into a typed C# delegate, with one checkDelegate
 * overload per delegate type, so C# code that needs a callback can take a Lua function, a nil or
 * an existing object. Every overload first calls LuaObject.extractFunction and then takes one of
 * four exits. A Lua nil gives null, and userdata is cast directly. A LuaDelegate whose d field
 * already holds a wrapper returns that wrapper; otherwise a new anonymous method is built and
 * stored into d. A new wrapper, when C# invokes it, calls LuaObject.pushTry, pushes its arguments
 * in parameter order and calls LuaDelegate.pcall with their count. It reads any return value one
 * slot above the pushTry slot and then resets the stack top to just below that slot. The d field
 * of each LuaDelegate is what carries state from one check to the next.
 */
namespace SLua
{
    using System;
    using LuaInterface;

    /// <summary>
    /// Holds only static checkDelegate overloads. The compiler picks one by the declared delegate
    /// type of the out variable, not by anything on the Lua stack. The class derives from
    /// LuaObject, yet each call still names LuaObject explicitly.
    /// </summary>
    public class LuaDelegation : LuaObject
    {
        /// <summary>
        /// Resolves an asset.AssetManager.InitiateHandler from slot p. The int returned is whatever
        /// extractFunction produced, passed back unchanged on every exit, nil included. ua is
        /// assigned on each of the four exits, as C# requires for an out parameter before any
        /// return.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out asset.AssetManager.InitiateHandler ua)
        {
            // Declared before the branches because the anonymous method below captures this
            // variable. Each later invocation calls pcall on the LuaDelegate it refers to.
            LuaDelegate delegate2;
            // Called before any type check, so whatever it does happens on all four paths. Its
            // return value is what the method hands back.
            int op = LuaObject.extractFunction(l, p);
            // A Lua nil at p yields a null InitiateHandler. No LuaDelegate is read on this path
            // and no d field is touched.
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            // lua_isuserdata returns an int, hence the comparison with 1. Userdata goes straight
            // to checkObj and is cast with no wrapper in between, so d is not involved.
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                // If checkObj returns a non-null object of some other type, this cast throws
                // InvalidCastException. A null result casts to a null delegate.
                ua = (asset.AssetManager.InitiateHandler) LuaObject.checkObj(l, p);
                return op;
            }
            // Reads the LuaDelegate from the top of the stack, index -1, not from p. That top
            // entry is the one lua_pop removes further down when a new wrapper has to be built.
            LuaObject.checkType(l, -1, out delegate2);
            // A non-null d means a wrapper was already made for this LuaDelegate, and returning it
            // gives one C# instance per LuaDelegate. That matters for events: a fresh anonymous
            // method would not compare equal, so a -= after a second check would not remove the
            // handler added by a += after the first. If d holds a wrapper of another delegate
            // type, the cast throws InvalidCastException.
            if (delegate2.d != null)
            {
                ua = (asset.AssetManager.InitiateHandler) delegate2.d;
                return op;
            }
            // Removes the top stack entry, the one read at index -1, before the wrapper is built.
            // The wrapper itself never refers to that slot.
            LuaDLL.lua_pop(l, 1);
            // Rebinds l to the L pointer of the LuaState found for l. The anonymous method
            // captures the variable l, which does not change after this line. So every invocation
            // runs on this rebound pointer, not on the one the caller passed in.
            l = LuaState.get(l).L;
            // Matches InitiateHandler's single GameObject parameter and void return. No result is
            // read from the stack.
            ua = delegate (UnityEngine.GameObject a1) {
                // The value pushTry returns, kept as error, is the slot that both the pcall and
                // the reset below are measured from.
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                // The 1 must equal the number of values pushed after pushTry. error is passed
                // along so pcall knows which slot pushTry set up.
                delegate2.pcall(1, error);
                // Cuts the stack back to one below error, dropping the pushTry slot and everything
                // above it, including any Lua results. Without it, repeated invocations would
                // leave values behind. For example, if pushTry returned 6, the top becomes 5.
                LuaDLL.lua_settop(l, error - 1);
            };
            // Storing the wrapper in d is what lets the cached branch return this same instance on
            // the next check of this LuaDelegate.
            delegate2.d = ua;
            // Returned as is: checkDelegate adds nothing to the value from extractFunction.
            return op;
        }

        /// <summary>
        /// Uses the same four-way resolution as the InitiateHandler overload, here producing a
        /// Battle2DManager.HeroCreateCallBack. Its wrapper forwards an int and then a GameObject to
        /// the Lua function.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out Battle2DManager.HeroCreateCallBack ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (Battle2DManager.HeroCreateCallBack) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (Battle2DManager.HeroCreateCallBack) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            // Arguments are pushed in parameter order. A call with (3, go) makes 3 the Lua
            // function's first parameter and go its second.
            ua = delegate (int a1, UnityEngine.GameObject a2) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                // The count 2 matches the two pushValue calls above, so adding or removing a
                // parameter means changing both together.
                delegate2.pcall(2, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// MonsterCreateCallBack has the same (int, GameObject) shape as HeroCreateCallBack but is
        /// a different delegate type. If d already holds a wrapper made for one of them, the
        /// cached-branch cast for the other throws InvalidCastException.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out Battle2DManager.MonsterCreateCallBack ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (Battle2DManager.MonsterCreateCallBack) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (Battle2DManager.MonsterCreateCallBack) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            // The wrapper returns void, so nothing is read from the stack between the pcall and
            // the reset.
            ua = delegate (int a1, UnityEngine.GameObject a2) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                delegate2.pcall(2, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// Builds a Battle2DManager.MonsterDisappearCallBack whose three parameters reach Lua as
        /// int, GameObject, int.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out Battle2DManager.MonsterDisappearCallBack ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (Battle2DManager.MonsterDisappearCallBack) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (Battle2DManager.MonsterDisappearCallBack) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            // Invoked as (7, go, 2), the wrapper pushes 7, go and 2 in that order above the slot
            // pushTry returned, and pcall is told 3.
            ua = delegate (int a1, UnityEngine.GameObject a2, int a3) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                LuaObject.pushValue(l, a3);
                delegate2.pcall(3, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// For Battle2DManager.OnBulletMoveComplete the GameObject is the third parameter, so it
        /// reaches Lua after the two ints.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out Battle2DManager.OnBulletMoveComplete ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (Battle2DManager.OnBulletMoveComplete) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (Battle2DManager.OnBulletMoveComplete) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (int a1, int a2, UnityEngine.GameObject a3) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                LuaObject.pushValue(l, a3);
                delegate2.pcall(3, error);
                // Runs once pcall returns and sets the top to one below error, however many values
                // the Lua function returned.
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// Resolves Battle2DManager.OnFireCallBack. All three parameters are ints passed
        /// positionally, so (1, 2, 3) arrives as Lua arguments 1, 2, 3.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out Battle2DManager.OnFireCallBack ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (Battle2DManager.OnFireCallBack) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (Battle2DManager.OnFireCallBack) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (int a1, int a2, int a3) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                LuaObject.pushValue(l, a3);
                // No try/finally surrounds this call, so the lua_settop below runs only when pcall
                // returns normally.
                delegate2.pcall(3, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// Wraps Battle2DManager.OnFireCompleteCallBack, a single-int callback. One value is pushed
        /// and pcall is told 1.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out Battle2DManager.OnFireCompleteCallBack ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (Battle2DManager.OnFireCompleteCallBack) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (Battle2DManager.OnFireCompleteCallBack) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (int a1) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                // Whatever pcall leaves above error, including any results the Lua function
                // returns, is discarded here even though none are read.
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// Resolves Battle2DMoveMono.onFinishDelegate. A Lua nil gives a null delegate rather than
        /// a wrapper that does nothing, so the caller must be ready for null.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out Battle2DMoveMono.onFinishDelegate ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (Battle2DMoveMono.onFinishDelegate) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (Battle2DMoveMono.onFinishDelegate) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            // l must be rebound before the anonymous method is created, since that is the value
            // every later invocation of this onFinishDelegate sees.
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.GameObject a1) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// Wraps Battle2DMoveMono.OnSkillDamageCallBack, whose only parameter is an int[].
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out Battle2DMoveMono.OnSkillDamageCallBack ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (Battle2DMoveMono.OnSkillDamageCallBack) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (Battle2DMoveMono.OnSkillDamageCallBack) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (int[] a1) {
                int error = LuaObject.pushTry(l);
                // The whole array goes to pushValue as one value. pcall is therefore told 1
                // whatever the array's length, an empty array included.
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// ButtonEventListener.VoidDelegate takes a GameObject, an int and a string, and the
        /// wrapper forwards all three in that order.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out ButtonEventListener.VoidDelegate ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (ButtonEventListener.VoidDelegate) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (ButtonEventListener.VoidDelegate) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.GameObject a1, int a2, string a3) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                LuaObject.pushValue(l, a3);
                // 3 matches the three pushes. A call with (go, 5, "x") reaches Lua as go, 5, "x".
                delegate2.pcall(3, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// CooldownUpdate.TimeOverCallback has the same (GameObject, int, string) parameters as
        /// ButtonEventListener.VoidDelegate. Only the delegate type in the casts and the out
        /// parameter differ.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out CooldownUpdate.TimeOverCallback ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (CooldownUpdate.TimeOverCallback) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (CooldownUpdate.TimeOverCallback) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            // Because the out parameter's type selects this overload at compile time, the result
            // is a CooldownUpdate.TimeOverCallback or null, never one of the other types with the
            // same parameters.
            ua = delegate (UnityEngine.GameObject a1, int a2, string a3) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                LuaObject.pushValue(l, a3);
                delegate2.pcall(3, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// Produces a DragEvent.OnDragDelegate taking one GameObject.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out DragEvent.OnDragDelegate ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (DragEvent.OnDragDelegate) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            // A hit here skips the pop and the LuaState lookup entirely, so only the first check
            // of a LuaDelegate pays for building the wrapper.
            if (delegate2.d != null)
            {
                ua = (DragEvent.OnDragDelegate) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.GameObject a1) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// DragEvent.OnDragEndDelegate takes two GameObjects. a1 is pushed first and so becomes the
        /// Lua function's first argument.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out DragEvent.OnDragEndDelegate ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (DragEvent.OnDragEndDelegate) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (DragEvent.OnDragEndDelegate) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.GameObject a1, UnityEngine.GameObject a2) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                delegate2.pcall(2, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// DragMon.OnDragDelegate has the same single-GameObject shape as DragEvent.OnDragDelegate.
        /// The compiler chooses between the two overloads by the out variable's declared type.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out DragMon.OnDragDelegate ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (DragMon.OnDragDelegate) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (DragMon.OnDragDelegate) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.GameObject a1) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// Wraps DragonBones.Tools.ActionCallbck, which takes a string and a
        /// DragonBones.EventObject.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out DragonBones.Tools.ActionCallbck ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (DragonBones.Tools.ActionCallbck) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (DragonBones.Tools.ActionCallbck) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            // The string is pushed before the EventObject, so Lua receives them as (string, event
            // object) and pcall is told 2.
            ua = delegate (string a1, DragonBones.EventObject a2) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                delegate2.pcall(2, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// Resolves DragToPoint.OnDragDelegate, another single-GameObject callback, with the same
        /// check on d before any wrapper is built.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out DragToPoint.OnDragDelegate ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (DragToPoint.OnDragDelegate) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (DragToPoint.OnDragDelegate) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.GameObject a1) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// Builds an effect.EffectObject.LoadComplete. The EffectObject given to the wrapper is the
        /// only value pushed.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out effect.EffectObject.LoadComplete ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (effect.EffectObject.LoadComplete) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (effect.EffectObject.LoadComplete) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (effect.EffectObject a1) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// Wraps EventManager.DelegateType.BattleEventCallback, whose BattleEventArgs argument is
        /// forwarded as one value.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out EventManager.DelegateType.BattleEventCallback ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (EventManager.DelegateType.BattleEventCallback) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (EventManager.DelegateType.BattleEventCallback) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (BattleEventArgs a1) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// Wraps EventManager.DelegateType.EventCallback, forwarding one
        /// EventManager.EventMultiArgs.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out EventManager.DelegateType.EventCallback ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (EventManager.DelegateType.EventCallback) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (EventManager.DelegateType.EventCallback) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (EventManager.EventMultiArgs a1) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// UIEventCallback takes the same EventMultiArgs as EventCallback, yet it is a separate
        /// delegate type, so the two cannot share a wrapper stored in d.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out EventManager.DelegateType.UIEventCallback ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (EventManager.DelegateType.UIEventCallback) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (EventManager.DelegateType.UIEventCallback) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (EventManager.EventMultiArgs a1) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// Resolves FastAction.FastMove.OnMoveEvent. The FastMove instance passed to the wrapper is
        /// pushed as its only argument.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out FastAction.FastMove.OnMoveEvent ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (FastAction.FastMove.OnMoveEvent) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (FastAction.FastMove.OnMoveEvent) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (FastAction.FastMove a1) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// GoldFishEffect.VoidDelegate takes two GameObjects and an int, pushed in that order.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out GoldFishEffect.VoidDelegate ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (GoldFishEffect.VoidDelegate) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (GoldFishEffect.VoidDelegate) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.GameObject a1, UnityEngine.GameObject a2, int a3) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                LuaObject.pushValue(l, a3);
                // With (a, b, 4), Lua receives a, b, 4 and pcall is told 3.
                delegate2.pcall(3, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// GridCellMgr.OnShowItemDelegate takes a GameObject and two ints. The GameObject is Lua's
        /// first argument and the ints its second and third.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out GridCellMgr.OnShowItemDelegate ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (GridCellMgr.OnShowItemDelegate) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (GridCellMgr.OnShowItemDelegate) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.GameObject a1, int a2, int a3) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                LuaObject.pushValue(l, a3);
                delegate2.pcall(3, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// Resolves ITweenAlpha.onLuaFuncDelegateWithParam, which takes one GameObject.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out ITweenAlpha.onLuaFuncDelegateWithParam ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (ITweenAlpha.onLuaFuncDelegateWithParam) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (ITweenAlpha.onLuaFuncDelegateWithParam) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.GameObject a1) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// ITweenPosition.onLuaFuncDelegateWithParam has the same single-GameObject shape as the
        /// ITweenAlpha type but is its own delegate type, so it has its own overload and its own
        /// cast.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out ITweenPosition.onLuaFuncDelegateWithParam ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (ITweenPosition.onLuaFuncDelegateWithParam) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (ITweenPosition.onLuaFuncDelegateWithParam) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.GameObject a1) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// The ITweenScale variant. It differs from the ITweenAlpha and ITweenPosition overloads
        /// only in the delegate type named.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out ITweenScale.onLuaFuncDelegateWithParam ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (ITweenScale.onLuaFuncDelegateWithParam) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (ITweenScale.onLuaFuncDelegateWithParam) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.GameObject a1) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// MouseEventMono.DragDelegate forwards two GameObjects in parameter order.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out MouseEventMono.DragDelegate ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (MouseEventMono.DragDelegate) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (MouseEventMono.DragDelegate) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.GameObject a1, UnityEngine.GameObject a2) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                delegate2.pcall(2, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// MouseEventMono.VoidDelegate takes one GameObject. Unlike
        /// ButtonEventListener.VoidDelegate, it has no int or string parameter.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out MouseEventMono.VoidDelegate ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (MouseEventMono.VoidDelegate) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (MouseEventMono.VoidDelegate) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.GameObject a1) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// Wraps player.ModelDelegate.onModelEvent, forwarding the player.Model it is invoked with.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out player.ModelDelegate.onModelEvent ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (player.ModelDelegate.onModelEvent) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (player.ModelDelegate.onModelEvent) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (player.Model a1) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// player.ModelObjectBehaviour.animationEventDelegate takes an int, a string and an object.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out player.ModelObjectBehaviour.animationEventDelegate ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (player.ModelObjectBehaviour.animationEventDelegate) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (player.ModelObjectBehaviour.animationEventDelegate) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (int a1, string a2, object a3) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                // a3 is declared as object, so the pushValue overload is chosen from that static
                // type, not from the runtime type of the value passed.
                LuaObject.pushValue(l, a3);
                delegate2.pcall(3, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// Resolves PListMono.onFinishDelegate, a single-GameObject callback distinct from
        /// Battle2DMoveMono.onFinishDelegate.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out PListMono.onFinishDelegate ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (PListMono.onFinishDelegate) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (PListMono.onFinishDelegate) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.GameObject a1) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// Scene.StartUpScene.FileCheckCallback takes a bool and a string, and the bool is Lua's
        /// first argument.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out Scene.StartUpScene.FileCheckCallback ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (Scene.StartUpScene.FileCheckCallback) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (Scene.StartUpScene.FileCheckCallback) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (bool a1, string a2) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                delegate2.pcall(2, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// sdk.SDKManager.delegateLoadComplete takes a bool and an int, pushed in that order before
        /// a pcall with count 2.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out sdk.SDKManager.delegateLoadComplete ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (sdk.SDKManager.delegateLoadComplete) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (sdk.SDKManager.delegateLoadComplete) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (bool a1, int a2) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                delegate2.pcall(2, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// SkillCooldownUpdate.TimeOverCallback has the same (GameObject, int, string) parameters
        /// as CooldownUpdate.TimeOverCallback. The shared name TimeOverCallback does not decide the
        /// overload; the enclosing type does.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out SkillCooldownUpdate.TimeOverCallback ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (SkillCooldownUpdate.TimeOverCallback) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (SkillCooldownUpdate.TimeOverCallback) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.GameObject a1, int a2, string a3) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                LuaObject.pushValue(l, a3);
                delegate2.pcall(3, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// System.Action: the Lua function is called with no arguments and nothing is read back.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out Action ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (Action) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (Action) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            // An anonymous method written without a parameter list converts to any delegate type
            // whose parameters have no out modifier, which is why this parameterless form fits
            // Action.
            ua = delegate {
                int error = LuaObject.pushTry(l);
                // Nothing is pushed after pushTry, so the count is 0.
                delegate2.pcall(0, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// task.TaskBase.FinishedHandler takes a bool and the TaskBase, forwarded in that order.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out task.TaskBase.FinishedHandler ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (task.TaskBase.FinishedHandler) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (task.TaskBase.FinishedHandler) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (bool a1, task.TaskBase a2) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                delegate2.pcall(2, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// Wraps UI.Controller.UIManager.onLuaFuncEventHandle, which has one GameObject parameter.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out UI.Controller.UIManager.onLuaFuncEventHandle ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (UI.Controller.UIManager.onLuaFuncEventHandle) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (UI.Controller.UIManager.onLuaFuncEventHandle) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.GameObject a1) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// UIEventListener.InputOnEndEdit takes only a string, so one value is pushed.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out UIEventListener.InputOnEndEdit ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (UIEventListener.InputOnEndEdit) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (UIEventListener.InputOnEndEdit) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (string a1) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// InputOnEndEditWithData adds an object parameter after the string.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out UIEventListener.InputOnEndEditWithData ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (UIEventListener.InputOnEndEditWithData) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (UIEventListener.InputOnEndEditWithData) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (string a1, object a2) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                // Two values sit above the pushTry slot, the string first and then the object, so
                // pcall is told 2.
                delegate2.pcall(2, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// InputOnEndEditWithObj takes a GameObject and then a string, and the GameObject reaches
        /// Lua first.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out UIEventListener.InputOnEndEditWithObj ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (UIEventListener.InputOnEndEditWithObj) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (UIEventListener.InputOnEndEditWithObj) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.GameObject a1, string a2) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                delegate2.pcall(2, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// UIEventListener.SliderValueChanged takes a single float, forwarded as the only argument.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out UIEventListener.SliderValueChanged ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (UIEventListener.SliderValueChanged) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (UIEventListener.SliderValueChanged) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (float a1) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// UIEventListener.VoidDelegate takes only a GameObject, unlike the three-parameter
        /// ButtonEventListener.VoidDelegate.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out UIEventListener.VoidDelegate ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (UIEventListener.VoidDelegate) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (UIEventListener.VoidDelegate) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.GameObject a1) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// UtilTools.onPlayVideoComplete takes no parameters, and its body matches the
        /// System.Action overload.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out UtilTools.onPlayVideoComplete ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (UtilTools.onPlayVideoComplete) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (UtilTools.onPlayVideoComplete) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate {
                int error = LuaObject.pushTry(l);
                delegate2.pcall(0, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// System.Action&lt;int&gt;: one int is pushed, the count is 1 and nothing is read back.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out Action<int> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (Action<int>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (Action<int>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (int a1) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// Action&lt;int, Dictionary&lt;int, object&gt;&gt;: the int is pushed, then the whole
        /// dictionary as one value.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out Action<int, System.Collections.Generic.Dictionary<int, object>> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (Action<int, System.Collections.Generic.Dictionary<int, object>>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (Action<int, System.Collections.Generic.Dictionary<int, object>>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (int a1, System.Collections.Generic.Dictionary<int, object> a2) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                // The dictionary takes one pushValue whatever its entry count, so pcall is told 2
                // even for an empty dictionary.
                delegate2.pcall(2, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// Action&lt;int, string&gt;, forwarding the int first and the string second.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out Action<int, string> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (Action<int, string>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (Action<int, string>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (int a1, string a2) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                delegate2.pcall(2, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// System.Comparison&lt;int&gt;. Unlike the void callbacks above, the wrapper returns the
        /// int the Lua function produces.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out Comparison<int> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (Comparison<int>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (Comparison<int>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            // A sort calling this with (3, 5) pushes 3 and then 5. If the Lua function returns -1,
            // that value comes back, and a negative result tells the sort that 3 orders before 5.
            ua = delegate (int a1, int a2) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                delegate2.pcall(2, error);
                // Reads the first result from error + 1, one slot above the pushTry slot. If
                // pushTry returned 4, the result is read from slot 5.
                LuaObject.checkType(l, error + 1, out int num2);
                // This order is required: setting the top to error - 1 removes the result slot, so
                // the value must already be in num2.
                LuaDLL.lua_settop(l, error - 1);
                return num2;
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// System.Func&lt;int&gt;: no arguments go in, and one int result is read back from the Lua
        /// function.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out Func<int> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (Func<int>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (Func<int>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate {
                int error = LuaObject.pushTry(l);
                delegate2.pcall(0, error);
                // The out-int checkType fills num2 from error + 1 before the stack is cut back.
                LuaObject.checkType(l, error + 1, out int num2);
                LuaDLL.lua_settop(l, error - 1);
                return num2;
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// System.Predicate&lt;int&gt;: one int argument goes in, and the Lua function's first
        /// result is read as the bool returned.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out Predicate<int> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (Predicate<int>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (Predicate<int>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (int a1) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                // The bool at error + 1 becomes the predicate's answer for the int that was
                // pushed.
                LuaObject.checkType(l, error + 1, out bool flag);
                LuaDLL.lua_settop(l, error - 1);
                return flag;
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// DG.Tweening.DOTweenTools.DOTweenCallbck takes a GameObject, an int and a string. All
        /// three are forwarded and no result is read.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out DG.Tweening.DOTweenTools.DOTweenCallbck ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (DG.Tweening.DOTweenTools.DOTweenCallbck) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (DG.Tweening.DOTweenTools.DOTweenCallbck) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.GameObject a1, int a2, string a3) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                LuaObject.pushValue(l, a3);
                delegate2.pcall(3, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// DG.Tweening.EaseFunction: four floats go in and one float comes out, taken from the
        /// first Lua result.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out DG.Tweening.EaseFunction ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (DG.Tweening.EaseFunction) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (DG.Tweening.EaseFunction) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            // The four parameters are pushed from a1 to a4, so Lua receives them as its first four
            // arguments and pcall is told 4.
            ua = delegate (float a1, float a2, float a3, float a4) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                LuaObject.pushValue(l, a3);
                LuaObject.pushValue(l, a4);
                delegate2.pcall(4, error);
                // The float the wrapper returns is the Lua function's first result, read here
                // while the slot still exists.
                LuaObject.checkType(l, error + 1, out float num2);
                LuaDLL.lua_settop(l, error - 1);
                return num2;
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// DG.Tweening.TweenCallback takes nothing and returns nothing. The wrapper only brackets a
        /// zero-argument pcall between pushTry and the reset.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out DG.Tweening.TweenCallback ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (DG.Tweening.TweenCallback) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (DG.Tweening.TweenCallback) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate {
                int error = LuaObject.pushTry(l);
                delegate2.pcall(0, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// DOGetter&lt;double&gt;: a zero-argument wrapper whose double result is the Lua
        /// function's first return value.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out DG.Tweening.Core.DOGetter<double> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (DG.Tweening.Core.DOGetter<double>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (DG.Tweening.Core.DOGetter<double>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate {
                int error = LuaObject.pushTry(l);
                delegate2.pcall(0, error);
                // Read from error + 1 with the out-double checkType, then returned once the top
                // has been reset.
                LuaObject.checkType(l, error + 1, out double num2);
                LuaDLL.lua_settop(l, error - 1);
                return num2;
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// DOGetter&lt;float&gt;: the same shape as the double getter, with checkType filling a
        /// float.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out DG.Tweening.Core.DOGetter<float> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (DG.Tweening.Core.DOGetter<float>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (DG.Tweening.Core.DOGetter<float>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate {
                int error = LuaObject.pushTry(l);
                delegate2.pcall(0, error);
                LuaObject.checkType(l, error + 1, out float num2);
                LuaDLL.lua_settop(l, error - 1);
                return num2;
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// DOGetter&lt;int&gt;: the Lua function's first result is read as an int.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out DG.Tweening.Core.DOGetter<int> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (DG.Tweening.Core.DOGetter<int>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (DG.Tweening.Core.DOGetter<int>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate {
                int error = LuaObject.pushTry(l);
                delegate2.pcall(0, error);
                LuaObject.checkType(l, error + 1, out int num2);
                LuaDLL.lua_settop(l, error - 1);
                return num2;
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// DOGetter&lt;string&gt;: the result is read as a string. The local is named num2 but
        /// holds that string.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out DG.Tweening.Core.DOGetter<string> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (DG.Tweening.Core.DOGetter<string>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (DG.Tweening.Core.DOGetter<string>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate {
                int error = LuaObject.pushTry(l);
                delegate2.pcall(0, error);
                LuaObject.checkType(l, error + 1, out string num2);
                LuaDLL.lua_settop(l, error - 1);
                return num2;
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// DOGetter&lt;long&gt;: the result is read through the out-long checkType.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out DG.Tweening.Core.DOGetter<long> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (DG.Tweening.Core.DOGetter<long>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (DG.Tweening.Core.DOGetter<long>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate {
                int error = LuaObject.pushTry(l);
                delegate2.pcall(0, error);
                LuaObject.checkType(l, error + 1, out long num2);
                LuaDLL.lua_settop(l, error - 1);
                return num2;
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// DOGetter&lt;uint&gt;: the unsigned variant, read with the out-uint checkType.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out DG.Tweening.Core.DOGetter<uint> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (DG.Tweening.Core.DOGetter<uint>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (DG.Tweening.Core.DOGetter<uint>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate {
                int error = LuaObject.pushTry(l);
                delegate2.pcall(0, error);
                LuaObject.checkType(l, error + 1, out uint num2);
                LuaDLL.lua_settop(l, error - 1);
                return num2;
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// DOGetter&lt;ulong&gt;: the 64-bit unsigned variant, read the same way before the reset.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out DG.Tweening.Core.DOGetter<ulong> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (DG.Tweening.Core.DOGetter<ulong>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (DG.Tweening.Core.DOGetter<ulong>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate {
                int error = LuaObject.pushTry(l);
                delegate2.pcall(0, error);
                LuaObject.checkType(l, error + 1, out ulong num2);
                LuaDLL.lua_settop(l, error - 1);
                return num2;
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// DOGetter&lt;UnityEngine.Color&gt;: the Color result is read through a ref overload of
        /// checkType rather than an out one.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out DG.Tweening.Core.DOGetter<UnityEngine.Color> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (DG.Tweening.Core.DOGetter<UnityEngine.Color>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (DG.Tweening.Core.DOGetter<UnityEngine.Color>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate {
                int error = LuaObject.pushTry(l);
                delegate2.pcall(0, error);
                // C# requires a ref argument to be definitely assigned. The Color therefore starts
                // as default, all four channels 0, before checkType overwrites it from error + 1.
                UnityEngine.Color color = default(UnityEngine.Color);
                LuaObject.checkType(l, error + 1, ref color);
                LuaDLL.lua_settop(l, error - 1);
                return color;
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// DOGetter&lt;UnityEngine.Quaternion&gt;, read the same ref way as the Color getter.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate {
                int error = LuaObject.pushTry(l);
                delegate2.pcall(0, error);
                // Starts at default(Quaternion), whose four components are all 0, until checkType
                // fills it from the first result.
                UnityEngine.Quaternion quaternion = default(UnityEngine.Quaternion);
                LuaObject.checkType(l, error + 1, ref quaternion);
                LuaDLL.lua_settop(l, error - 1);
                return quaternion;
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// DOGetter&lt;UnityEngine.Rect&gt;. Unlike the Color and vector getters, the Rect is read
        /// with checkValueType&lt;Rect&gt; and an out variable.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out DG.Tweening.Core.DOGetter<UnityEngine.Rect> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (DG.Tweening.Core.DOGetter<UnityEngine.Rect>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (DG.Tweening.Core.DOGetter<UnityEngine.Rect>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate {
                int error = LuaObject.pushTry(l);
                delegate2.pcall(0, error);
                // checkValueType fills rect from error + 1. No default is needed, since out does
                // not require prior assignment.
                LuaObject.checkValueType<UnityEngine.Rect>(l, error + 1, out UnityEngine.Rect rect);
                LuaDLL.lua_settop(l, error - 1);
                return rect;
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// DOGetter&lt;UnityEngine.RectOffset&gt;: the RectOffset is read with the generic
        /// checkType&lt;RectOffset&gt; and an out variable.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate {
                int error = LuaObject.pushTry(l);
                delegate2.pcall(0, error);
                LuaObject.checkType<UnityEngine.RectOffset>(l, error + 1, out UnityEngine.RectOffset offset);
                LuaDLL.lua_settop(l, error - 1);
                return offset;
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// DOGetter&lt;UnityEngine.Vector2&gt;, read with the ref overload into a Vector2 that
        /// starts at default.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out DG.Tweening.Core.DOGetter<UnityEngine.Vector2> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (DG.Tweening.Core.DOGetter<UnityEngine.Vector2>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (DG.Tweening.Core.DOGetter<UnityEngine.Vector2>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate {
                int error = LuaObject.pushTry(l);
                delegate2.pcall(0, error);
                UnityEngine.Vector2 vector = default(UnityEngine.Vector2);
                LuaObject.checkType(l, error + 1, ref vector);
                LuaDLL.lua_settop(l, error - 1);
                return vector;
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// DOGetter&lt;UnityEngine.Vector3&gt;, following the same ref pattern as Vector2 with a
        /// Vector3 that starts at default.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out DG.Tweening.Core.DOGetter<UnityEngine.Vector3> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (DG.Tweening.Core.DOGetter<UnityEngine.Vector3>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (DG.Tweening.Core.DOGetter<UnityEngine.Vector3>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate {
                int error = LuaObject.pushTry(l);
                delegate2.pcall(0, error);
                UnityEngine.Vector3 vector = default(UnityEngine.Vector3);
                LuaObject.checkType(l, error + 1, ref vector);
                LuaDLL.lua_settop(l, error - 1);
                return vector;
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// DOGetter&lt;UnityEngine.Vector4&gt;, the last of the vector getters, read the same ref
        /// way.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out DG.Tweening.Core.DOGetter<UnityEngine.Vector4> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (DG.Tweening.Core.DOGetter<UnityEngine.Vector4>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (DG.Tweening.Core.DOGetter<UnityEngine.Vector4>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate {
                int error = LuaObject.pushTry(l);
                delegate2.pcall(0, error);
                UnityEngine.Vector4 vector = default(UnityEngine.Vector4);
                LuaObject.checkType(l, error + 1, ref vector);
                LuaDLL.lua_settop(l, error - 1);
                return vector;
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// DOSetter&lt;double&gt;: the mirror of the double getter. The wrapper pushes the value
        /// and reads nothing back.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out DG.Tweening.Core.DOSetter<double> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (DG.Tweening.Core.DOSetter<double>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (DG.Tweening.Core.DOSetter<double>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (double a1) {
                int error = LuaObject.pushTry(l);
                // The double given to the setter is the Lua function's only argument.
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// DOSetter&lt;float&gt;: each invocation costs one pushTry, one push, one pcall and one
        /// reset on the rebound state.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out DG.Tweening.Core.DOSetter<float> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (DG.Tweening.Core.DOSetter<float>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (DG.Tweening.Core.DOSetter<float>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (float a1) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// DOSetter&lt;int&gt;: one int goes to Lua per call and no result is taken.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out DG.Tweening.Core.DOSetter<int> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (DG.Tweening.Core.DOSetter<int>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (DG.Tweening.Core.DOSetter<int>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (int a1) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// DOSetter&lt;string&gt;: the string is passed as the single argument.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out DG.Tweening.Core.DOSetter<string> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (DG.Tweening.Core.DOSetter<string>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (DG.Tweening.Core.DOSetter<string>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (string a1) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// DOSetter&lt;long&gt;: the long is pushed as the only argument.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out DG.Tweening.Core.DOSetter<long> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (DG.Tweening.Core.DOSetter<long>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (DG.Tweening.Core.DOSetter<long>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (long a1) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// DOSetter&lt;uint&gt;, forwarding one unsigned int.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out DG.Tweening.Core.DOSetter<uint> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (DG.Tweening.Core.DOSetter<uint>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (DG.Tweening.Core.DOSetter<uint>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (uint a1) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// DOSetter&lt;ulong&gt;, forwarding one 64-bit unsigned value.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out DG.Tweening.Core.DOSetter<ulong> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (DG.Tweening.Core.DOSetter<ulong>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (DG.Tweening.Core.DOSetter<ulong>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (ulong a1) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// DOSetter&lt;UnityEngine.Color&gt;. Unlike the Color getter, it needs no ref or default,
        /// since the Color only travels from C# to Lua through pushValue.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out DG.Tweening.Core.DOSetter<UnityEngine.Color> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (DG.Tweening.Core.DOSetter<UnityEngine.Color>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (DG.Tweening.Core.DOSetter<UnityEngine.Color>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.Color a1) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// DOSetter&lt;UnityEngine.Quaternion&gt;: the quaternion is pushed as one value.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.Quaternion a1) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// DOSetter&lt;UnityEngine.Rect&gt;: pushed with plain pushValue, not with a Rect-specific
        /// call as on the getter side.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out DG.Tweening.Core.DOSetter<UnityEngine.Rect> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (DG.Tweening.Core.DOSetter<UnityEngine.Rect>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (DG.Tweening.Core.DOSetter<UnityEngine.Rect>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.Rect a1) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// DOSetter&lt;UnityEngine.RectOffset&gt;: the RectOffset is pushed as one value, and a
        /// null RectOffset still counts as the one argument pcall is told about.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.RectOffset a1) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// DOSetter&lt;UnityEngine.Vector2&gt;, one vector argument with no result.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out DG.Tweening.Core.DOSetter<UnityEngine.Vector2> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (DG.Tweening.Core.DOSetter<UnityEngine.Vector2>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (DG.Tweening.Core.DOSetter<UnityEngine.Vector2>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.Vector2 a1) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// DOSetter&lt;UnityEngine.Vector3&gt;, one vector argument with no result.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out DG.Tweening.Core.DOSetter<UnityEngine.Vector3> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (DG.Tweening.Core.DOSetter<UnityEngine.Vector3>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (DG.Tweening.Core.DOSetter<UnityEngine.Vector3>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.Vector3 a1) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// DOSetter&lt;UnityEngine.Vector4&gt;, the last of the setters, forwarding one vector.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out DG.Tweening.Core.DOSetter<UnityEngine.Vector4> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (DG.Tweening.Core.DOSetter<UnityEngine.Vector4>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (DG.Tweening.Core.DOSetter<UnityEngine.Vector4>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.Vector4 a1) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// DG.Tweening.TweenCallback&lt;float&gt;: the generic TweenCallback with a float, giving
        /// one argument and no result.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out DG.Tweening.TweenCallback<float> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (DG.Tweening.TweenCallback<float>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (DG.Tweening.TweenCallback<float>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (float a1) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// TweenCallback&lt;int&gt;: the int variant of the generic callback.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out DG.Tweening.TweenCallback<int> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (DG.Tweening.TweenCallback<int>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (DG.Tweening.TweenCallback<int>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (int a1) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// UnityEngine.AI.NavMesh.OnNavMeshPreUpdate is parameterless and void, so nothing is
        /// pushed or read.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out UnityEngine.AI.NavMesh.OnNavMeshPreUpdate ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            // A userdata here skips both the LuaDelegate lookup and the cache, so d is never set
            // on this path.
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (UnityEngine.AI.NavMesh.OnNavMeshPreUpdate) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (UnityEngine.AI.NavMesh.OnNavMeshPreUpdate) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate {
                int error = LuaObject.pushTry(l);
                delegate2.pcall(0, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// UnityEngine.Application.AdvertisingIdentifierCallback takes a string, a bool and a
        /// string, forwarded in that order.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out UnityEngine.Application.AdvertisingIdentifierCallback ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (UnityEngine.Application.AdvertisingIdentifierCallback) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (UnityEngine.Application.AdvertisingIdentifierCallback) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (string a1, bool a2, string a3) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                LuaObject.pushValue(l, a3);
                delegate2.pcall(3, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// UnityEngine.AudioClip.PCMReaderCallback takes a float[]. It is pushed as one value, as
        /// the int[] is for OnSkillDamageCallBack.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out UnityEngine.AudioClip.PCMReaderCallback ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (UnityEngine.AudioClip.PCMReaderCallback) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (UnityEngine.AudioClip.PCMReaderCallback) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (float[] a1) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// AudioClip.PCMSetPositionCallback takes one int.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out UnityEngine.AudioClip.PCMSetPositionCallback ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (UnityEngine.AudioClip.PCMSetPositionCallback) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (UnityEngine.AudioClip.PCMSetPositionCallback) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (int a1) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// AudioSettings.AudioConfigurationChangeHandler takes one bool, forwarded as the only
        /// argument.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out UnityEngine.AudioSettings.AudioConfigurationChangeHandler ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (UnityEngine.AudioSettings.AudioConfigurationChangeHandler) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (UnityEngine.AudioSettings.AudioConfigurationChangeHandler) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (bool a1) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// Camera.CameraCallback: the Camera is the only argument.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out UnityEngine.Camera.CameraCallback ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (UnityEngine.Camera.CameraCallback) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (UnityEngine.Camera.CameraCallback) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.Camera a1) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// UnityEngine.Events.UnityAction has no parameters and no result.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out UnityEngine.Events.UnityAction ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (UnityEngine.Events.UnityAction) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (UnityEngine.Events.UnityAction) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate {
                int error = LuaObject.pushTry(l);
                delegate2.pcall(0, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// ConsumeSampleFramesNativeFunction takes uint, IntPtr and uint and returns a uint read
        /// from Lua's first result.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out UnityEngine.Experimental.Audio.AudioSampleProvider.ConsumeSampleFramesNativeFunction ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (UnityEngine.Experimental.Audio.AudioSampleProvider.ConsumeSampleFramesNativeFunction) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (UnityEngine.Experimental.Audio.AudioSampleProvider.ConsumeSampleFramesNativeFunction) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (uint a1, IntPtr a2, uint a3) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                // The IntPtr is pushed as a value like the others. The memory it points to is not
                // read by this wrapper.
                LuaObject.pushValue(l, a2);
                LuaObject.pushValue(l, a3);
                delegate2.pcall(3, error);
                // The uint result is read from error + 1 before the reset removes that slot.
                LuaObject.checkType(l, error + 1, out uint num2);
                LuaDLL.lua_settop(l, error - 1);
                return num2;
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// SampleFramesEventNativeFunction takes IntPtr, uint, uint and returns void, so only the
        /// pushes and the pcall with count 3 happen.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out UnityEngine.Experimental.Audio.AudioSampleProvider.SampleFramesEventNativeFunction ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (UnityEngine.Experimental.Audio.AudioSampleProvider.SampleFramesEventNativeFunction) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (UnityEngine.Experimental.Audio.AudioSampleProvider.SampleFramesEventNativeFunction) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (IntPtr a1, uint a2, uint a3) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                LuaObject.pushValue(l, a3);
                delegate2.pcall(3, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// SampleFramesHandler takes the AudioSampleProvider and a uint, pushed in that order.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out UnityEngine.Experimental.Audio.AudioSampleProvider.SampleFramesHandler ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (UnityEngine.Experimental.Audio.AudioSampleProvider.SampleFramesHandler) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (UnityEngine.Experimental.Audio.AudioSampleProvider.SampleFramesHandler) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.Experimental.Audio.AudioSampleProvider a1, uint a2) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                delegate2.pcall(2, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// UnityEngine.UI.InputField.OnValidateInput takes the text, an int and a char, and returns
        /// a char read from Lua's first result.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out UnityEngine.UI.InputField.OnValidateInput ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (UnityEngine.UI.InputField.OnValidateInput) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (UnityEngine.UI.InputField.OnValidateInput) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            // A call with (text, 3, 'a') pushes those three values. The char the Lua function
            // returns first becomes the wrapper's result.
            ua = delegate (string a1, int a2, char a3) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                LuaObject.pushValue(l, a3);
                delegate2.pcall(3, error);
                LuaObject.checkType(l, error + 1, out char ch);
                // The char must already be read into ch here, since this reset removes its slot.
                LuaDLL.lua_settop(l, error - 1);
                return ch;
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// Func&lt;ILayoutElement, float&gt;: the ILayoutElement goes in, and the Lua function's
        /// first result comes back as a float.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out Func<UnityEngine.UI.ILayoutElement, float> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (Func<UnityEngine.UI.ILayoutElement, float>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (Func<UnityEngine.UI.ILayoutElement, float>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.UI.ILayoutElement a1) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                delegate2.pcall(1, error);
                // The float is read from error + 1, the slot just above the one pushTry returned.
                LuaObject.checkType(l, error + 1, out float num2);
                LuaDLL.lua_settop(l, error - 1);
                return num2;
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// ExecuteEvents.EventFunction&lt;IBeginDragHandler&gt;: the wrapper forwards the handler
        /// object and then the BaseEventData to Lua, and returns nothing.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IBeginDragHandler> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IBeginDragHandler>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IBeginDragHandler>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            // a1 is typed as the handler interface, so the pushValue overload is chosen for that
            // static type even when the object is a concrete component.
            ua = delegate (UnityEngine.EventSystems.IBeginDragHandler a1, UnityEngine.EventSystems.BaseEventData a2) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                delegate2.pcall(2, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// EventFunction&lt;ICancelHandler&gt;: the same two-argument forwarding, with an
        /// ICancelHandler as the first value.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.ICancelHandler> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.ICancelHandler>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.ICancelHandler>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.EventSystems.ICancelHandler a1, UnityEngine.EventSystems.BaseEventData a2) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                // pcall is told 2, one for the handler and one for the event data.
                delegate2.pcall(2, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// EventFunction&lt;IDeselectHandler&gt;. Each EventFunction closed over a different
        /// interface is a distinct delegate type, so each needs its own overload here.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IDeselectHandler> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IDeselectHandler>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IDeselectHandler>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.EventSystems.IDeselectHandler a1, UnityEngine.EventSystems.BaseEventData a2) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                delegate2.pcall(2, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// EventFunction&lt;IDragHandler&gt;: the event data reaches Lua as BaseEventData, and the
        /// wrapper does no downcast to a more specific event type.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IDragHandler> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IDragHandler>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IDragHandler>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.EventSystems.IDragHandler a1, UnityEngine.EventSystems.BaseEventData a2) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                delegate2.pcall(2, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// EventFunction&lt;IDropHandler&gt;: the IDropHandler and the BaseEventData are pushed in
        /// that order.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IDropHandler> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IDropHandler>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IDropHandler>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.EventSystems.IDropHandler a1, UnityEngine.EventSystems.BaseEventData a2) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                delegate2.pcall(2, error);
                // If pushTry returned 3 here, the reset sets the top to 2 after the drop handler's
                // call.
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// EventFunction&lt;IEndDragHandler&gt;, forwarding the handler and its event data.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IEndDragHandler> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IEndDragHandler>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IEndDragHandler>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.EventSystems.IEndDragHandler a1, UnityEngine.EventSystems.BaseEventData a2) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                delegate2.pcall(2, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// EventFunction&lt;IInitializePotentialDragHandler&gt;, with the same two pushes and no
        /// result.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IInitializePotentialDragHandler> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IInitializePotentialDragHandler>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IInitializePotentialDragHandler>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.EventSystems.IInitializePotentialDragHandler a1, UnityEngine.EventSystems.BaseEventData a2) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                delegate2.pcall(2, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// EventFunction&lt;IMoveHandler&gt;: the handler is Lua's first argument and the event
        /// data its second.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IMoveHandler> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IMoveHandler>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IMoveHandler>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.EventSystems.IMoveHandler a1, UnityEngine.EventSystems.BaseEventData a2) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                delegate2.pcall(2, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// EventFunction&lt;IPointerClickHandler&gt;. The wrapper returns void, so any value the
        /// Lua function returns is discarded by the reset.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerClickHandler> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerClickHandler>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerClickHandler>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.EventSystems.IPointerClickHandler a1, UnityEngine.EventSystems.BaseEventData a2) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                delegate2.pcall(2, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// EventFunction&lt;IPointerDownHandler&gt;, forwarding the handler and the BaseEventData.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerDownHandler> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerDownHandler>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerDownHandler>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.EventSystems.IPointerDownHandler a1, UnityEngine.EventSystems.BaseEventData a2) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                delegate2.pcall(2, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// EventFunction&lt;IPointerEnterHandler&gt;: a nil at p gives null here just as for the
        /// other event functions.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerEnterHandler> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerEnterHandler>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerEnterHandler>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.EventSystems.IPointerEnterHandler a1, UnityEngine.EventSystems.BaseEventData a2) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                delegate2.pcall(2, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// EventFunction&lt;IPointerExitHandler&gt;, with the same handler-then-data order.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerExitHandler> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerExitHandler>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerExitHandler>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.EventSystems.IPointerExitHandler a1, UnityEngine.EventSystems.BaseEventData a2) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                delegate2.pcall(2, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// EventFunction&lt;IPointerUpHandler&gt;, forwarding two values with pcall told 2.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerUpHandler> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerUpHandler>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IPointerUpHandler>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.EventSystems.IPointerUpHandler a1, UnityEngine.EventSystems.BaseEventData a2) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                delegate2.pcall(2, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// EventFunction&lt;IScrollHandler&gt;: the scroll handler and its event data go to Lua in
        /// that order.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IScrollHandler> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IScrollHandler>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IScrollHandler>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.EventSystems.IScrollHandler a1, UnityEngine.EventSystems.BaseEventData a2) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                delegate2.pcall(2, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// EventFunction&lt;ISelectHandler&gt;, with the same two-argument forwarding.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.ISelectHandler> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.ISelectHandler>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.ISelectHandler>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.EventSystems.ISelectHandler a1, UnityEngine.EventSystems.BaseEventData a2) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                delegate2.pcall(2, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// EventFunction&lt;ISubmitHandler&gt;: a wrapper already stored in d is reused only if it
        /// was built as this exact EventFunction type.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.ISubmitHandler> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.ISubmitHandler>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.ISubmitHandler>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.EventSystems.ISubmitHandler a1, UnityEngine.EventSystems.BaseEventData a2) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                delegate2.pcall(2, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }

        /// <summary>
        /// EventFunction&lt;IUpdateSelectedHandler&gt;, the last overload: it follows the same nil,
        /// userdata, cached and new-wrapper order as the rest.
        /// </summary>
        internal static int checkDelegate(IntPtr l, int p, out UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IUpdateSelectedHandler> ua)
        {
            LuaDelegate delegate2;
            int op = LuaObject.extractFunction(l, p);
            if (LuaDLL.lua_isnil(l, p))
            {
                ua = null;
                return op;
            }
            if (LuaDLL.lua_isuserdata(l, p) == 1)
            {
                ua = (UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IUpdateSelectedHandler>) LuaObject.checkObj(l, p);
                return op;
            }
            LuaObject.checkType(l, -1, out delegate2);
            if (delegate2.d != null)
            {
                ua = (UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IUpdateSelectedHandler>) delegate2.d;
                return op;
            }
            LuaDLL.lua_pop(l, 1);
            l = LuaState.get(l).L;
            ua = delegate (UnityEngine.EventSystems.IUpdateSelectedHandler a1, UnityEngine.EventSystems.BaseEventData a2) {
                int error = LuaObject.pushTry(l);
                LuaObject.pushValue(l, a1);
                LuaObject.pushValue(l, a2);
                delegate2.pcall(2, error);
                LuaDLL.lua_settop(l, error - 1);
            };
            delegate2.d = ua;
            return op;
        }
    }
}
