/*
 * Binds three members of UIEventListener for Lua: the static Get_s returns a listener for a
 * GameObject, OnPointerEnter passes a PointerEventData to a listener, and onHover can be set from
 * Lua.
 */
using UnityEngine;
using System;
using LuaInterface;
using SLua;
using Object = UnityEngine.Object;
/// <summary>
/// Lua binding for UIEventListener: Get (class table) finds or adds the listener; onHover takes a Lua function.
/// </summary>
public class Lua_UIEventListener : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Get_s(IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			var ret=UIEventListener.Get(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnPointerEnter(IntPtr l) {
		try {
			UIEventListener self=(UIEventListener)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			checkType(l,2,out a1);
			self.OnPointerEnter(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onHover(IntPtr l) {
		try {
			UIEventListener self=(UIEventListener)checkSelf(l);
			UIEventListener.VoidDelegate v;
			// checkDelegate converts the Lua value in slot 2 and returns an operation code: 0
			// replaces onHover, 1 adds v to it and 2 removes v; any other code leaves onHover
			// unchanged but still pushes true.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) {
				self.onHover=v;
			}
			else if(op==1) {
				self.onHover+=v;
			}
			else if(op==2) {
				self.onHover-=v;
			}
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIEventListener");
		addMember(l,Get_s);
		addMember(l,OnPointerEnter);
		// onHover is write-only from Lua because its getter is null.
		addMember(l,"onHover",null,set_onHover,true);
		createTypeMetatable(l,null, typeof(UIEventListener), typeof(UnityEngine.MonoBehaviour));
	}
}
