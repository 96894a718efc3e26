/*
 * Binds the DragMon component to Lua through SLua, so Lua scripts can call its pointer and drag
 * handlers, read and write offSet_Y, and attach callbacks. Each binding takes the DragMon from
 * stack slot 1 and any argument from slot 2, then acts on the component. It pushes true as a
 * success flag before any value it returns. Any exception is caught and handed to error, which
 * reports it to Lua. reg must run against a Lua state before scripts can use any of these members.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Runtime.CompilerServices;
using LuaInterface;
using SLua;
using Object = UnityEngine.Object;
public class Lua_DragMon : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnBeginDrag(IntPtr l) {
		try {
			DragMon self=(DragMon)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			checkType(l,2,out a1);
			self.OnBeginDrag(a1);
			// The single result true tells the Lua side that the call succeeded.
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
			DragMon self=(DragMon)checkSelf(l);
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
			DragMon self=(DragMon)checkSelf(l);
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
	static public int OnPointerUp(IntPtr l) {
		try {
			DragMon self=(DragMon)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			checkType(l,2,out a1);
			self.OnPointerUp(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnPointerDown(IntPtr l) {
		try {
			DragMon self=(DragMon)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			checkType(l,2,out a1);
			self.OnPointerDown(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_offSet_Y(IntPtr l) {
		try {
			DragMon self=(DragMon)checkSelf(l);
			// Pushes the flag first and the value second, so this getter returns 2 results while
			// the setters return 1.
			pushValue(l,true);
			pushValue(l,self.offSet_Y);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_offSet_Y(IntPtr l) {
		try {
			DragMon self=(DragMon)checkSelf(l);
			System.Single v;
			// Reads slot 2 as a float before storing it in offSet_Y.
			checkType(l,2,out v);
			self.offSet_Y=v;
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
			DragMon self=(DragMon)checkSelf(l);
			DragMon.OnDragDelegate v;
			// checkDelegate wraps the Lua function in slot 2 as an OnDragDelegate and returns a
			// code: 0 replaces the callback, 1 adds it, 2 removes it. Any other code leaves the
			// field as it was but still reports success.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) {
				self.onBeginDrag=v;
			}
			else if(op==1) {
				// Combines delegates, so two op-1 calls with functions f and g leave both f and g
				// called on begin drag.
				self.onBeginDrag+=v;
			}
			else if(op==2) {
				// Removes a matching delegate; if none matches, the field is unchanged.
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
			DragMon self=(DragMon)checkSelf(l);
			DragMon.OnDragDelegate v;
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
			DragMon self=(DragMon)checkSelf(l);
			DragMon.OnDragDelegate v;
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
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onUp(IntPtr l) {
		try {
			DragMon self=(DragMon)checkSelf(l);
			DragMon.OnDragDelegate v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) {
				self.onUp=v;
			}
			else if(op==1) {
				self.onUp+=v;
			}
			else if(op==2) {
				self.onUp-=v;
			}
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onPress(IntPtr l) {
		try {
			DragMon self=(DragMon)checkSelf(l);
			DragMon.OnDragDelegate v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) {
				self.onPress=v;
			}
			else if(op==1) {
				self.onPress+=v;
			}
			else if(op==2) {
				self.onPress-=v;
			}
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		// Opens the Lua table named DragMon that the following addMember calls fill.
		getTypeTable(l,"DragMon");
		addMember(l,OnBeginDrag);
		addMember(l,OnDrag);
		addMember(l,OnEndDrag);
		addMember(l,OnPointerUp);
		addMember(l,OnPointerDown);
		addMember(l,"offSet_Y",get_offSet_Y,set_offSet_Y,true);
		// The getter is null, so Lua can assign these callback fields but cannot read them back.
		addMember(l,"onBeginDrag",null,set_onBeginDrag,true);
		addMember(l,"onDrag",null,set_onDrag,true);
		addMember(l,"onEndDrag",null,set_onEndDrag,true);
		addMember(l,"onUp",null,set_onUp,true);
		addMember(l,"onPress",null,set_onPress,true);
		// Finishes the metatable and names MonoBehaviour as the base type of DragMon.
		createTypeMetatable(l,null, typeof(DragMon),typeof(UnityEngine.MonoBehaviour));
	}
}
