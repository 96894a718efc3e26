/*
 * Exposes the static helpers of DG.Tweening.DOTweenModuleUnityVersion to Lua through SLua. Each _s
 * method reads its arguments from the Lua stack by position and calls the matching C# method. It
 * then answers with a status flag followed by either the result or an error message. reg wraps
 * each method in a LuaCSFunction, caches the wrapper in a static field and adds it to the type's
 * Lua table, so reg must run before scripts can call these functions.
 */
using System;
using SLua;
using UnityEngine;
using UnityEngine.Events;
using LuaInterface;
using Object = UnityEngine.Object;
public class Lua_DG_Tweening_DOTweenModuleUnityVersion : LuaObject {
	/// <summary>
	/// Cached delegate for DOGradientColor_s; the static reference keeps one delegate object
	/// reachable and reused across reg calls, and the other six fields follow the same pattern.
	/// </summary>
	static LuaCSFunction _DOGradientColor = null;
	static LuaCSFunction _WaitForCompletion = null;
	static LuaCSFunction _WaitForRewind = null;
	static LuaCSFunction _WaitForKill = null;
	static LuaCSFunction _WaitForElapsedLoops = null;
	static LuaCSFunction _WaitForPosition = null;
	static LuaCSFunction _WaitForStart = null;
	public Lua_DG_Tweening_DOTweenModuleUnityVersion() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int DOGradientColor_s(IntPtr l) {
		try {
			// The overload is chosen by argument count alone. Three arguments select (material,
			// gradient, duration), and four insert a property-name string before the duration;
			// argument types play no part in the choice.
			int _argc = LuaDLL.lua_gettop(l);
			if (_argc == 3) {
				Material _t;
				checkType(l, 1, out _t);
				Gradient _gradient;
				checkType(l, 2, out _gradient);
				float _duration;
				checkType(l, 3, out _duration);
				DG.Tweening.Sequence o = DG.Tweening.DOTweenModuleUnityVersion.DOGradientColor(_t, _gradient, _duration);
				// Lua receives two values, true as a success flag and then the Sequence, and the
				// returned 2 is that count.
				pushValue(l, true);
				pushValue(l, o);
				return 2;
			} else if (_argc == 4) {
				Material _t;
				checkType(l, 1, out _t);
				Gradient _gradient;
				checkType(l, 2, out _gradient);
				string _property;
				checkType(l, 3, out _property);
				float _duration;
				checkType(l, 4, out _duration);
				DG.Tweening.Sequence o = DG.Tweening.DOTweenModuleUnityVersion.DOGradientColor(_t, _gradient, _property, _duration);
				pushValue(l, true);
				pushValue(l, o);
				return 2;
			}
			// Any other count, for example two or five arguments, gives false plus a message
			// rather than an exception.
			pushValue(l, false);
			LuaDLL.lua_pushstring(l, "No matched override function to call");
			return 2;
		}
		catch(Exception e) {
			// An exception thrown while reading arguments or building the tween is passed to
			// error, whose return value becomes the number of Lua results.
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int WaitForCompletion_s(IntPtr l) {
		try {
			// Unlike DOGradientColor_s, no argument count is checked: the tween is always read
			// from position 1 and the flag from position 2, and the yield instruction is pushed
			// after true.
			DG.Tweening.Tween _t;
			checkType(l, 1, out _t);
			bool _include;
			checkType(l, 2, out _include);
			UnityEngine.CustomYieldInstruction o = DG.Tweening.DOTweenModuleUnityVersion.WaitForCompletion(_t, _include);
			pushValue(l, true);
			pushValue(l, o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int WaitForRewind_s(IntPtr l) {
		try {
			DG.Tweening.Tween _t;
			checkType(l, 1, out _t);
			bool _include;
			checkType(l, 2, out _include);
			UnityEngine.CustomYieldInstruction o = DG.Tweening.DOTweenModuleUnityVersion.WaitForRewind(_t, _include);
			pushValue(l, true);
			pushValue(l, o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int WaitForKill_s(IntPtr l) {
		try {
			DG.Tweening.Tween _t;
			checkType(l, 1, out _t);
			bool _include;
			checkType(l, 2, out _include);
			UnityEngine.CustomYieldInstruction o = DG.Tweening.DOTweenModuleUnityVersion.WaitForKill(_t, _include);
			pushValue(l, true);
			pushValue(l, o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int WaitForElapsedLoops_s(IntPtr l) {
		try {
			DG.Tweening.Tween _t;
			checkType(l, 1, out _t);
			// The loop count sits between the tween and the flag, so Lua must pass the three
			// arguments in that order.
			int _elapsedLoops;
			checkType(l, 2, out _elapsedLoops);
			bool _include;
			checkType(l, 3, out _include);
			UnityEngine.CustomYieldInstruction o = DG.Tweening.DOTweenModuleUnityVersion.WaitForElapsedLoops(_t, _elapsedLoops, _include);
			pushValue(l, true);
			pushValue(l, o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int WaitForPosition_s(IntPtr l) {
		try {
			DG.Tweening.Tween _t;
			checkType(l, 1, out _t);
			float _position;
			checkType(l, 2, out _position);
			bool _include;
			checkType(l, 3, out _include);
			UnityEngine.CustomYieldInstruction o = DG.Tweening.DOTweenModuleUnityVersion.WaitForPosition(_t, _position, _include);
			pushValue(l, true);
			pushValue(l, o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int WaitForStart_s(IntPtr l) {
		try {
			DG.Tweening.Tween _t;
			checkType(l, 1, out _t);
			bool _include;
			checkType(l, 2, out _include);
			UnityEngine.CustomYieldInstruction o = DG.Tweening.DOTweenModuleUnityVersion.WaitForStart(_t, _include);
			pushValue(l, true);
			pushValue(l, o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	public static void reg(IntPtr l) {
		getTypeTable(l, "DG.Tweening.DOTweenModuleUnityVersion");
		// Each wrapper is created only on the first reg call and reused afterwards; every
		// addMember runs after getTypeTable and before createTypeMetatable for this type.
		if (_DOGradientColor == null) _DOGradientColor = new LuaCSFunction(DOGradientColor_s);
		addMember(l, _DOGradientColor);
		if (_WaitForCompletion == null) _WaitForCompletion = new LuaCSFunction(WaitForCompletion_s);
		addMember(l, _WaitForCompletion);
		if (_WaitForRewind == null) _WaitForRewind = new LuaCSFunction(WaitForRewind_s);
		addMember(l, _WaitForRewind);
		if (_WaitForKill == null) _WaitForKill = new LuaCSFunction(WaitForKill_s);
		addMember(l, _WaitForKill);
		if (_WaitForElapsedLoops == null) _WaitForElapsedLoops = new LuaCSFunction(WaitForElapsedLoops_s);
		addMember(l, _WaitForElapsedLoops);
		if (_WaitForPosition == null) _WaitForPosition = new LuaCSFunction(WaitForPosition_s);
		addMember(l, _WaitForPosition);
		if (_WaitForStart == null) _WaitForStart = new LuaCSFunction(WaitForStart_s);
		addMember(l, _WaitForStart);
		createTypeMetatable(l, null, typeof(DG.Tweening.DOTweenModuleUnityVersion));
	}
}
