/*
 * Exposes four DOTween SpriteRenderer tweens (color, fade, gradient and blendable color) to Lua
 * through SLua. Each wrapper reads the renderer from slot 1, the target value from slot 2 and the
 * duration from slot 3. It then calls the DOTweenModuleSprite method and returns true plus the
 * tween as two Lua results. reg registers all four wrappers in one type table.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_DG_Tweening_DOTweenModuleSprite : LuaObject {
	public Lua_DG_Tweening_DOTweenModuleSprite() {}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DOColor_s(IntPtr l) {
		try {
			UnityEngine.SpriteRenderer a;
			checkType<UnityEngine.SpriteRenderer>(l,1,out a);
			UnityEngine.Color b;
			// The Color is read by the non-generic checkType overload for this value type, while
			// the renderer uses the generic form.
			checkType(l,2,out b);
			float c;
			checkType(l,3,out c);
			var ret=DG.Tweening.DOTweenModuleSprite.DOColor(a,b,c);
			pushValue(l,true);
			pushValue(l,ret);
			// The return value is the number of values pushed, here the true flag and the tween.
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DOFade_s(IntPtr l) {
		try {
			UnityEngine.SpriteRenderer a;
			checkType<UnityEngine.SpriteRenderer>(l,1,out a);
			float b;
			checkType(l,2,out b);
			float c;
			checkType(l,3,out c);
			var ret=DG.Tweening.DOTweenModuleSprite.DOFade(a,b,c);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DOGradientColor_s(IntPtr l) {
		try {
			UnityEngine.SpriteRenderer a;
			checkType<UnityEngine.SpriteRenderer>(l,1,out a);
			UnityEngine.Gradient b;
			// A Gradient is a class, so it is fetched with the generic checkType, the same way as
			// the renderer.
			checkType<UnityEngine.Gradient>(l,2,out b);
			float c;
			checkType(l,3,out c);
			var ret=DG.Tweening.DOTweenModuleSprite.DOGradientColor(a,b,c);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DOBlendableColor_s(IntPtr l) {
		try {
			UnityEngine.SpriteRenderer a;
			checkType<UnityEngine.SpriteRenderer>(l,1,out a);
			UnityEngine.Color b;
			checkType(l,2,out b);
			float c;
			checkType(l,3,out c);
			var ret=DG.Tweening.DOTweenModuleSprite.DOBlendableColor(a,b,c);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Registration has to happen in this order: open the type table, add the members, then build
	/// the metatable last.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"DG.Tweening.DOTweenModuleSprite");
		addMember(l,DOColor_s);
		addMember(l,DOFade_s);
		addMember(l,DOGradientColor_s);
		addMember(l,DOBlendableColor_s);
		createTypeMetatable(l,null, typeof(DG.Tweening.DOTweenModuleSprite));
	}
}
