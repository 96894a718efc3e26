/*
 * Binds DOTweenProShortcuts.DOSpiral for Lua and picks between its Rigidbody and Transform
 * overloads at call time. DOSpiral_s tests the whole argument list against each signature and
 * reads the eight values by position. It returns true with the Tweener, or false with a message
 * when neither signature matches, and reg registers the single cached wrapper.
 */
using System;
using SLua;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using LuaInterface;
using Object = UnityEngine.Object;
public class Lua_DG_Tweening_DOTweenProShortcuts : LuaObject {
	static LuaCSFunction _DOSpiral = null;
	public Lua_DG_Tweening_DOTweenProShortcuts() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int DOSpiral_s(IntPtr l) {
		try {
			int _argc = LuaDLL.lua_gettop(l);
			// matchType is given the argument list from position 1 together with the expected
			// types. Argument 1 decides between the Rigidbody and Transform branches, since the
			// other seven types are the same in both.
			if (matchType(l, _argc, 1, typeof(Rigidbody), typeof(float), typeof(Vector3?), typeof(SpiralMode), typeof(float), typeof(float), typeof(float), typeof(bool))) {
				Rigidbody _target;
				checkType(l, 1, out _target);
				float _duration;
				checkType(l, 2, out _duration);
				Vector3? _direction;
				// The direction is nullable, so checkNullable is used here instead of checkType,
				// and the spiral mode is an enum read through checkEnum.
				checkNullable<Vector3>(l, 3, out _direction);
				SpiralMode _mode;
				checkEnum(l, 4, out _mode);
				float _speed;
				checkType(l, 5, out _speed);
				float _frequency;
				checkType(l, 6, out _frequency);
				float _depth;
				checkType(l, 7, out _depth);
				bool _snapping;
				checkType(l, 8, out _snapping);
				Tweener o = DG.Tweening.DOTweenProShortcuts.DOSpiral(_target,_duration,_direction,_mode,_speed,_frequency,_depth,_snapping);
				pushValue(l, true);
				pushValue(l, o);
				return 2;
			}
			else if (matchType(l, _argc, 1, typeof(Transform), typeof(float), typeof(Vector3?), typeof(SpiralMode), typeof(float), typeof(float), typeof(float), typeof(bool))) {
				Transform _target;
				checkType(l, 1, out _target);
				float _duration;
				checkType(l, 2, out _duration);
				Vector3? _direction;
				checkNullable<Vector3>(l, 3, out _direction);
				SpiralMode _mode;
				checkEnum(l, 4, out _mode);
				float _speed;
				checkType(l, 5, out _speed);
				float _frequency;
				checkType(l, 6, out _frequency);
				float _depth;
				checkType(l, 7, out _depth);
				bool _snapping;
				checkType(l, 8, out _snapping);
				Tweener o = DG.Tweening.DOTweenProShortcuts.DOSpiral(_target,_duration,_direction,_mode,_speed,_frequency,_depth,_snapping);
				pushValue(l, true);
				pushValue(l, o);
				return 2;
			}
			// Reached when neither the Rigidbody signature nor the Transform signature matches the
			// arguments.
			pushValue(l, false);
			LuaDLL.lua_pushstring(l, "No matched override function to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	public static void reg(IntPtr l) {
		getTypeTable(l, "DG.Tweening.DOTweenProShortcuts");
		if (_DOSpiral == null) _DOSpiral = new LuaCSFunction(DOSpiral_s);
		addMember(l, _DOSpiral);
		createTypeMetatable(l, null, typeof(DG.Tweening.DOTweenProShortcuts));
	}
}
