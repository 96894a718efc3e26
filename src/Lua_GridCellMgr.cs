/*
 * Exposes GridCellMgr's layout methods and cell settings to Lua. Init takes an Int32 and an item
 * callback, and ScrollTo takes an Int32 and a Boolean. UpdateCells, ResetPosition and RePosition
 * pass straight through with no arguments. The item callback can be given to Init, or through the
 * write-only onShowItem property, which also supports adding and removing handlers. Each wrapper
 * pushes true before any result and turns exceptions into Lua errors through error(l,e).
 */
using UnityEngine;
using System;
using LuaInterface;
using SLua;
using Object = UnityEngine.Object;
/// <summary>
/// Lua binding for GridCellMgr: a script lays out and scrolls a grid, and draws each item in its callback.
/// createCellType crosses as the enum's number.
/// </summary>
public class Lua_GridCellMgr : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Init(IntPtr l) {
		try {
			GridCellMgr self=(GridCellMgr)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			GridCellMgr.OnShowItemDelegate a2;
			// The callback comes as a Lua function and is wrapped as the item delegate.
			LuaDelegation.checkDelegate(l,3,out a2);
			self.Init(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UpdateCells(IntPtr l) {
		try {
			GridCellMgr self=(GridCellMgr)checkSelf(l);
			self.UpdateCells();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ResetPosition(IntPtr l) {
		try {
			GridCellMgr self=(GridCellMgr)checkSelf(l);
			self.ResetPosition();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ScrollTo(IntPtr l) {
		try {
			GridCellMgr self=(GridCellMgr)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			System.Boolean a2;
			checkType(l,3,out a2);
			self.ScrollTo(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RePosition(IntPtr l) {
		try {
			GridCellMgr self=(GridCellMgr)checkSelf(l);
			self.RePosition();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_cellTemplate(IntPtr l) {
		try {
			GridCellMgr self=(GridCellMgr)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.cellTemplate);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_cellTemplate(IntPtr l) {
		try {
			GridCellMgr self=(GridCellMgr)checkSelf(l);
			UnityEngine.Transform v;
			checkType(l,2,out v);
			self.cellTemplate=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onShowItem(IntPtr l) {
		try {
			GridCellMgr self=(GridCellMgr)checkSelf(l);
			GridCellMgr.OnShowItemDelegate v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) {
				self.onShowItem=v;
			}
			else if(op==1) {
				self.onShowItem+=v;
			}
			else if(op==2) {
				self.onShowItem-=v;
			}
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_createCellType(IntPtr l) {
		try {
			GridCellMgr self=(GridCellMgr)checkSelf(l);
			pushValue(l,true);
			pushEnum(l,(int)self.createCellType);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_createCellType(IntPtr l) {
		try {
			GridCellMgr self=(GridCellMgr)checkSelf(l);
			GridCellMgr.CreateCellType v;
			checkEnum(l,2,out v);
			self.createCellType=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_cell_w(IntPtr l) {
		try {
			GridCellMgr self=(GridCellMgr)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.cell_w);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_cell_w(IntPtr l) {
		try {
			GridCellMgr self=(GridCellMgr)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.cell_w=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_cell_h(IntPtr l) {
		try {
			GridCellMgr self=(GridCellMgr)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.cell_h);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_cell_h(IntPtr l) {
		try {
			GridCellMgr self=(GridCellMgr)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.cell_h=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		// onShowItem is registered with no getter, so it is write-only from Lua. The other four
		// properties are readable and writable instance members. The null constructor leaves no
		// way to create a GridCellMgr from Lua.
		getTypeTable(l,"GridCellMgr");
		addMember(l,Init);
		addMember(l,UpdateCells);
		addMember(l,ResetPosition);
		addMember(l,ScrollTo);
		addMember(l,RePosition);
		addMember(l,"cellTemplate",get_cellTemplate,set_cellTemplate,true);
		addMember(l,"onShowItem",null,set_onShowItem,true);
		addMember(l,"createCellType",get_createCellType,set_createCellType,true);
		addMember(l,"cell_w",get_cell_w,set_cell_w,true);
		addMember(l,"cell_h",get_cell_h,set_cell_h,true);
		createTypeMetatable(l,null, typeof(GridCellMgr), typeof(UnityEngine.MonoBehaviour));
	}
}
