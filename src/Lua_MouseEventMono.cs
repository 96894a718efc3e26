/*
 * Lua binding for MouseEventMono on SLua. Apart from RegisterLuaHandler, every wrapper is a
 * property setter for one of six delegate fields, and all of them share one pattern.
 * LuaDelegation.checkDelegate turns the Lua value in slot 2 into a delegate of the field's type
 * and reports an operation code. That code decides whether the delegate replaces, joins or leaves
 * the field. reg registers these setters without getters and parents the type to MonoBehaviour.
 */
using UnityEngine;
using System;
using LuaInterface;
using SLua;
using Object = UnityEngine.Object;
/// <summary>
/// Lua binding for MouseEventMono: scripts hand delegates for the mouse messages, or register a Lua function by name
/// (1 hover, 2 press, 3 click).
/// </summary>
public class Lua_MouseEventMono : LuaObject
{
	/// <summary>
	/// Slot 2 is read as an Int32 and slot 3 as a String, and both go to RegisterLuaHandler
	/// unchanged; no range check on the number happens in this wrapper.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RegisterLuaHandler(IntPtr l) {
		try {
			MouseEventMono self=(MouseEventMono)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			self.RegisterLuaHandler(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onMouseDown(IntPtr l) {
		try {
			MouseEventMono self=(MouseEventMono)checkSelf(l);
			MouseEventMono.VoidDelegate v;
			// op 0 replaces the whole delegate, dropping any handlers already attached. op 1
			// appends with += and op 2 removes with -=. Any other code leaves the field as it was.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) {
				self.onMouseDown=v;
			}
			else if(op==1) {
				self.onMouseDown+=v;
			}
			else if(op==2) {
				self.onMouseDown-=v;
			}
			// True is pushed whatever op was, so an unmatched code still reports success to Lua.
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onMouseUp(IntPtr l) {
		try {
			MouseEventMono self=(MouseEventMono)checkSelf(l);
			MouseEventMono.VoidDelegate v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) {
				self.onMouseUp=v;
			}
			else if(op==1) {
				self.onMouseUp+=v;
			}
			else if(op==2) {
				self.onMouseUp-=v;
			}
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
			MouseEventMono self=(MouseEventMono)checkSelf(l);
			MouseEventMono.VoidDelegate v;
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
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onClick(IntPtr l) {
		try {
			MouseEventMono self=(MouseEventMono)checkSelf(l);
			MouseEventMono.VoidDelegate v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) {
				self.onClick=v;
			}
			else if(op==1) {
				self.onClick+=v;
			}
			else if(op==2) {
				self.onClick-=v;
			}
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onDragOver(IntPtr l) {
		try {
			MouseEventMono self=(MouseEventMono)checkSelf(l);
			// onDragOver is the only field here typed DragDelegate; the other five use
			// VoidDelegate, so a Lua function set here is converted against a different delegate
			// type.
			MouseEventMono.DragDelegate v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) {
				self.onDragOver=v;
			}
			else if(op==1) {
				self.onDragOver+=v;
			}
			else if(op==2) {
				self.onDragOver-=v;
			}
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onDragEnd(IntPtr l) {
		try {
			MouseEventMono self=(MouseEventMono)checkSelf(l);
			MouseEventMono.VoidDelegate v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) {
				self.onDragEnd=v;
			}
			else if(op==1) {
				self.onDragEnd+=v;
			}
			else if(op==2) {
				self.onDragEnd-=v;
			}
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"MouseEventMono");
		addMember(l,RegisterLuaHandler);
		// Passing null as the getter means scripts can assign these fields but cannot read them
		// back through this binding.
		addMember(l,"onMouseDown",null,set_onMouseDown,true);
		addMember(l,"onMouseUp",null,set_onMouseUp,true);
		addMember(l,"onHover",null,set_onHover,true);
		addMember(l,"onClick",null,set_onClick,true);
		addMember(l,"onDragOver",null,set_onDragOver,true);
		addMember(l,"onDragEnd",null,set_onDragEnd,true);
		createTypeMetatable(l,null, typeof(MouseEventMono), typeof(UnityEngine.MonoBehaviour));
	}
}
