/*
 * Wraps each member of ComponentData as a Lua-callable C function, then registers them in reg
 * under the ComponentData type table. Every wrapper follows the same stack protocol: it pushes
 * true as a success flag, then any result, and returns how many values it pushed, so Lua always
 * sees the flag first. Any exception thrown inside a wrapper is caught and passed to error(l,e)
 * instead. Instance wrappers take the object from stack slot 1 through checkSelf and read their
 * arguments from slot 2 on. The static Get instead takes its GameObject from slot 1. reg opens the
 * table with getTypeTable, adds the members, and finishes with createTypeMetatable, so any new
 * member must be added between those two calls.
 */
using UnityEngine;
using System;
using LuaInterface;
using SLua;
using Object = UnityEngine.Object;
/// <summary>
/// Lua binding for ComponentData: the data bag a script reads and writes on a UI object. Get is static (class table); the rest act on an instance.
/// </summary>
public class Lua_ComponentData : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Get_s(IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			var ret=ComponentData.Get(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetParam(IntPtr l) {
		try {
			ComponentData self=(ComponentData)checkSelf(l);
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
	static public int get_Tag(IntPtr l) {
		try {
			ComponentData self=(ComponentData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Tag);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Tag(IntPtr l) {
		try {
			ComponentData self=(ComponentData)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.Tag=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Id(IntPtr l) {
		try {
			ComponentData self=(ComponentData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Id);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Id(IntPtr l) {
		try {
			ComponentData self=(ComponentData)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.Id=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Value(IntPtr l) {
		try {
			ComponentData self=(ComponentData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Value);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Value(IntPtr l) {
		try {
			ComponentData self=(ComponentData)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.Value=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Text(IntPtr l) {
		try {
			ComponentData self=(ComponentData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Text);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Text(IntPtr l) {
		try {
			ComponentData self=(ComponentData)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.Text=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_color(IntPtr l) {
		try {
			ComponentData self=(ComponentData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.color);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_color(IntPtr l) {
		try {
			ComponentData self=(ComponentData)checkSelf(l);
			UnityEngine.Color v;
			checkType(l,2,out v);
			self.color=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_eColor(IntPtr l) {
		try {
			ComponentData self=(ComponentData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.eColor);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_eColor(IntPtr l) {
		try {
			ComponentData self=(ComponentData)checkSelf(l);
			UnityEngine.Color v;
			checkType(l,2,out v);
			self.eColor=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Name(IntPtr l) {
		try {
			ComponentData self=(ComponentData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Name);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Name(IntPtr l) {
		try {
			ComponentData self=(ComponentData)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.Name=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_bGray(IntPtr l) {
		try {
			ComponentData self=(ComponentData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.bGray);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_bGray(IntPtr l) {
		try {
			ComponentData self=(ComponentData)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.bGray=v;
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
			ComponentData self=(ComponentData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Params);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Params(IntPtr l) {
		try {
			ComponentData self=(ComponentData)checkSelf(l);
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
	static public void reg(IntPtr l) {
		// Methods are added by delegate alone, while each property is added with its getter, its
		// setter and true, which marks it as an instance member. Passing MonoBehaviour as the base
		// type gives Lua access to inherited members. The null constructor means scripts cannot
		// create ComponentData by calling the class; they obtain one instead, for example through
		// Get.
		getTypeTable(l,"ComponentData");
		addMember(l,Get_s);
		addMember(l,GetParam);
		addMember(l,"Tag",get_Tag,set_Tag,true);
		addMember(l,"Id",get_Id,set_Id,true);
		addMember(l,"Value",get_Value,set_Value,true);
		addMember(l,"Text",get_Text,set_Text,true);
		addMember(l,"color",get_color,set_color,true);
		addMember(l,"eColor",get_eColor,set_eColor,true);
		addMember(l,"Name",get_Name,set_Name,true);
		addMember(l,"bGray",get_bGray,set_bGray,true);
		addMember(l,"Params",get_Params,set_Params,true);
		createTypeMetatable(l,null, typeof(ComponentData), typeof(UnityEngine.MonoBehaviour));
	}
}
