/*
 * Exposes DragEvent's three drag handlers, three settings (setAlpha, bFindParent and cellShow) and
 * three callbacks to Lua. The handler wrappers let a script drive a drag step itself by passing a
 * PointerEventData at slot 2. Callbacks go through LuaDelegation.checkDelegate, which yields both
 * the wrapped delegate and an operation code that selects assign, add or remove. Every wrapper
 * pushes true before any result and reports exceptions through error(l,e).
 */
using UnityEngine;
using System;
using LuaInterface;
using SLua;
using Object = UnityEngine.Object;
/// <summary>
/// Lua binding for DragEvent, the name scripts give MapDragEvent: every public member, read through a DragEvent object.
/// </summary>
public class Lua_DragEvent : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnBeginDrag(IntPtr l) {
		try {
			DragEvent self=(DragEvent)checkSelf(l);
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
			DragEvent self=(DragEvent)checkSelf(l);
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
			DragEvent self=(DragEvent)checkSelf(l);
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
	static public int get_setAlpha(IntPtr l) {
		try {
			DragEvent self=(DragEvent)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.setAlpha);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_setAlpha(IntPtr l) {
		try {
			DragEvent self=(DragEvent)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.setAlpha=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_bFindParent(IntPtr l) {
		try {
			DragEvent self=(DragEvent)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.bFindParent);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_bFindParent(IntPtr l) {
		try {
			DragEvent self=(DragEvent)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.bFindParent=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_cellShow(IntPtr l) {
		try {
			DragEvent self=(DragEvent)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.cellShow);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_cellShow(IntPtr l) {
		try {
			DragEvent self=(DragEvent)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			self.cellShow=v;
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
			DragEvent self=(DragEvent)checkSelf(l);
			DragEvent.OnDragDelegate v;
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
			DragEvent self=(DragEvent)checkSelf(l);
			DragEvent.OnDragDelegate v;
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
			DragEvent self=(DragEvent)checkSelf(l);
			DragEvent.OnDragEndDelegate v;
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
		// The callbacks are registered with a null getter, so they are write-only from Lua. The
		// null constructor means no Lua constructor exists for DragEvent.
		getTypeTable(l,"DragEvent");
		addMember(l,OnBeginDrag);
		addMember(l,OnDrag);
		addMember(l,OnEndDrag);
		addMember(l,"setAlpha",get_setAlpha,set_setAlpha,true);
		addMember(l,"bFindParent",get_bFindParent,set_bFindParent,true);
		addMember(l,"cellShow",get_cellShow,set_cellShow,true);
		addMember(l,"onBeginDrag",null,set_onBeginDrag,true);
		addMember(l,"onDrag",null,set_onDrag,true);
		addMember(l,"onEndDrag",null,set_onEndDrag,true);
		createTypeMetatable(l,null, typeof(DragEvent), typeof(UnityEngine.MonoBehaviour));
	}
}
