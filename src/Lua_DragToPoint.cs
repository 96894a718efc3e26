/*
 * Binds DragToPoint for Lua in the same layout as DragEvent. It has three drag handlers that
 * forward a PointerEventData, three settable members (Target, RectTransform and calibration) and
 * three callbacks. Unlike DragEvent, all three callbacks here share one delegate type,
 * OnDragDelegate, and that includes onEndDrag. Each wrapper reports success by pushing true first,
 * so getters return 2 values while setters and handlers return 1. Any exception is handed to
 * error(l,e).
 */
using UnityEngine;
using System;
using LuaInterface;
using SLua;
using Object = UnityEngine.Object;
/// <summary>
/// Lua binding for DragToPoint: a script sets the target and region and hands its drag callbacks, which can be assigned,
/// added or removed but not read back.
/// </summary>
public class Lua_DragToPoint : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnBeginDrag(IntPtr l) {
		try {
			DragToPoint self=(DragToPoint)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			checkType(l,2,out a1);
			self.OnBeginDrag(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnDrag(IntPtr l) {
		try {
			DragToPoint self=(DragToPoint)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			checkType(l,2,out a1);
			self.OnDrag(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnEndDrag(IntPtr l) {
		try {
			DragToPoint self=(DragToPoint)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			checkType(l,2,out a1);
			self.OnEndDrag(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Target(IntPtr l) {
		try {
			DragToPoint self=(DragToPoint)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Target);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Target(IntPtr l) {
		try {
			DragToPoint self=(DragToPoint)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			self.Target=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_RectTransform(IntPtr l) {
		try {
			DragToPoint self=(DragToPoint)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.RectTransform);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_RectTransform(IntPtr l) {
		try {
			DragToPoint self=(DragToPoint)checkSelf(l);
			UnityEngine.RectTransform v;
			checkType(l,2,out v);
			self.RectTransform=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_calibration(IntPtr l) {
		try {
			DragToPoint self=(DragToPoint)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.calibration);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_calibration(IntPtr l) {
		try {
			DragToPoint self=(DragToPoint)checkSelf(l);
			UnityEngine.Vector2 v;
			checkType(l,2,out v);
			self.calibration=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onBeginDrag(IntPtr l) {
		try {
			DragToPoint self=(DragToPoint)checkSelf(l);
			DragToPoint.OnDragDelegate v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) {
				self.onBeginDrag=v;
			}
			else if(op==1) {
				self.onBeginDrag+=v;
			}
			else if(op==2) {
				self.onBeginDrag-=v;
			}
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onDrag(IntPtr l) {
		try {
			DragToPoint self=(DragToPoint)checkSelf(l);
			DragToPoint.OnDragDelegate v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) {
				self.onDrag=v;
			}
			else if(op==1) {
				self.onDrag+=v;
			}
			else if(op==2) {
				self.onDrag-=v;
			}
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onEndDrag(IntPtr l) {
		try {
			DragToPoint self=(DragToPoint)checkSelf(l);
			DragToPoint.OnDragDelegate v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) {
				self.onEndDrag=v;
			}
			else if(op==1) {
				self.onEndDrag+=v;
			}
			else if(op==2) {
				self.onEndDrag-=v;
			}
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		// The callbacks are registered with a null getter, so Lua can set them but cannot read
		// them. The three properties pass true, which marks them as readable and writable instance
		// members.
		getTypeTable(l,"DragToPoint");
		addMember(l,OnBeginDrag);
		addMember(l,OnDrag);
		addMember(l,OnEndDrag);
		addMember(l,"Target",get_Target,set_Target,true);
		addMember(l,"RectTransform",get_RectTransform,set_RectTransform,true);
		addMember(l,"calibration",get_calibration,set_calibration,true);
		addMember(l,"onBeginDrag",null,set_onBeginDrag,true);
		addMember(l,"onDrag",null,set_onDrag,true);
		addMember(l,"onEndDrag",null,set_onEndDrag,true);
		createTypeMetatable(l,null, typeof(DragToPoint), typeof(UnityEngine.MonoBehaviour));
	}
}
