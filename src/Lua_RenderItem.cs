/*
 * Exposes RenderItem to Lua: Get_s looks an item up from a GameObject, and on an item Lua can read
 * and write Index and Params and read one parameter with GetParam. Instance wrappers take self
 * from slot 1 through checkSelf and their argument from slot 2. Each returns true alone after a
 * write, or true plus the value after a read.
 */
using UnityEngine;
using System;
using LuaInterface;
using SLua;
using Object = UnityEngine.Object;
/// <summary>
/// Lua binding for RenderItem: the index and parameters a list item carries. Get is static (class table); the rest act on an instance.
/// </summary>
public class Lua_RenderItem : LuaObject
{
	/// <summary>
	/// Static, so the GameObject sits in slot 1 with no self before it; Get's result is pushed as
	/// the second value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Get_s(IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			var ret=RenderItem.Get(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The integer in slot 2 goes straight to GetParam, which handles its range; anything it throws
	/// comes back through error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetParam(IntPtr l) {
		try {
			RenderItem self=(RenderItem)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			var ret=self.GetParam(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Index(IntPtr l) {
		try {
			RenderItem self=(RenderItem)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Index);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Index(IntPtr l) {
		try {
			RenderItem self=(RenderItem)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.Index=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Params(IntPtr l) {
		try {
			RenderItem self=(RenderItem)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Params);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The Lua value in slot 2 is read as a string array and replaces the whole Params value in one
	/// assignment.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Params(IntPtr l) {
		try {
			RenderItem self=(RenderItem)checkSelf(l);
			System.String[] v;
			checkType(l,2,out v);
			self.Params=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// No constructor is passed, so Lua reaches a RenderItem only through Get; the MonoBehaviour
	/// base type lets inherited members resolve from that metatable.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"RenderItem");
		addMember(l,Get_s);
		addMember(l,GetParam);
		addMember(l,"Index",get_Index,set_Index,true);
		addMember(l,"Params",get_Params,set_Params,true);
		createTypeMetatable(l,null, typeof(RenderItem), typeof(UnityEngine.MonoBehaviour));
	}
}
