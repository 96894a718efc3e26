/*
 * Exposes five DOTween 2D-physics tween helpers to Lua through SLua. Each wrapper reads its
 * arguments from fixed Lua stack slots, with the Rigidbody2D always in slot 1. It calls the
 * matching DOTweenModulePhysics2D method and pushes a true flag followed by the returned tween.
 * reg publishes the wrappers under the type's name and must run against a Lua state before Lua can
 * call them.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_DG_Tweening_DOTweenModulePhysics2D : LuaObject {
	public Lua_DG_Tweening_DOTweenModulePhysics2D() {}
	/// <summary>
	/// Arguments are read by position: slot 2 is the target point, slot 3 the duration and slot 4
	/// the snapping flag. Any exception raised while reading or tweening goes to error, and error's
	/// result becomes the return count.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DOMove_s(IntPtr l) {
		try {
			UnityEngine.Rigidbody2D a;
			checkType<UnityEngine.Rigidbody2D>(l,1,out a);
			UnityEngine.Vector2 b;
			checkType(l,2,out b);
			float c;
			checkType(l,3,out c);
			bool d;
			checkType(l,4,out d);
			var ret=DG.Tweening.DOTweenModulePhysics2D.DOMove(a,b,c,d);
			// The flag is pushed first, so Lua receives two results: true, then the tween. The 2
			// returned below is that count and must match the number of pushes.
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DOMoveX_s(IntPtr l) {
		try {
			UnityEngine.Rigidbody2D a;
			checkType<UnityEngine.Rigidbody2D>(l,1,out a);
			float b;
			checkType(l,2,out b);
			float c;
			checkType(l,3,out c);
			bool d;
			checkType(l,4,out d);
			var ret=DG.Tweening.DOTweenModulePhysics2D.DOMoveX(a,b,c,d);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DOMoveY_s(IntPtr l) {
		try {
			UnityEngine.Rigidbody2D a;
			checkType<UnityEngine.Rigidbody2D>(l,1,out a);
			float b;
			checkType(l,2,out b);
			float c;
			checkType(l,3,out c);
			bool d;
			checkType(l,4,out d);
			var ret=DG.Tweening.DOTweenModulePhysics2D.DOMoveY(a,b,c,d);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DORotate_s(IntPtr l) {
		try {
			UnityEngine.Rigidbody2D a;
			checkType<UnityEngine.Rigidbody2D>(l,1,out a);
			float b;
			checkType(l,2,out b);
			float c;
			checkType(l,3,out c);
			// Unlike the move wrappers, DORotate takes only three slots and reads no snapping
			// flag.
			var ret=DG.Tweening.DOTweenModulePhysics2D.DORotate(a,b,c);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DOJump_s(IntPtr l) {
		try {
			UnityEngine.Rigidbody2D a;
			checkType<UnityEngine.Rigidbody2D>(l,1,out a);
			UnityEngine.Vector2 b;
			checkType(l,2,out b);
			float c;
			checkType(l,3,out c);
			// Slot 4 is read as an int, the number of jumps, while slot 3 before it is a float.
			int d;
			checkType(l,4,out d);
			float e;
			checkType(l,5,out e);
			bool f;
			checkType(l,6,out f);
			var ret=DG.Tweening.DOTweenModulePhysics2D.DOJump(a,b,c,d,e,f);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Order matters here. The type table must be opened first so that each addMember lands in it.
	/// createTypeMetatable then finishes it, with null passed where a base type would go.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"DG.Tweening.DOTweenModulePhysics2D");
		addMember(l,DOMove_s);
		addMember(l,DOMoveX_s);
		addMember(l,DOMoveY_s);
		addMember(l,DORotate_s);
		addMember(l,DOJump_s);
		createTypeMetatable(l,null, typeof(DG.Tweening.DOTweenModulePhysics2D));
	}
}
