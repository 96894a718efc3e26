/*
 * Lets Lua call DG.Tweening.DOTweenModuleUtils.Init, which takes no arguments; Init_s pushes only
 * true on success and so returns one value, while an exception goes to error.
 */
using System;
using SLua;
using UnityEngine;
using UnityEngine.Events;
using LuaInterface;
using Object = UnityEngine.Object;
public class Lua_DG_Tweening_DOTweenModuleUtils : LuaObject {
	static LuaCSFunction _Init = null;
	public Lua_DG_Tweening_DOTweenModuleUtils() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Init_s(IntPtr l) {
		try {
			DG.Tweening.DOTweenModuleUtils.Init();
			pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	public static void reg(IntPtr l) {
		getTypeTable(l, "DG.Tweening.DOTweenModuleUtils");
		// Created once and held statically so repeated reg calls reuse the same delegate.
		if (_Init == null) _Init = new LuaCSFunction(Init_s);
		addMember(l, _Init);
		createTypeMetatable(l, null, typeof(DG.Tweening.DOTweenModuleUtils));
	}
}
