/*
 * Lets Lua construct QuanoRia_MaterialTools and call three of its static material helpers. Each
 * wrapper reads its arguments by stack slot, calls the C# method, pushes true and then any result,
 * and returns how many values it pushed. An exception is caught and handed to error(l,e) rather
 * than passing through the native callback into Lua.
 */
using UnityEngine;
using System;
using LuaInterface;
using SLua;
using Object = UnityEngine.Object;
/// <summary>
/// Lua binding for QuanoRia_MaterialTools: static material helpers, arguments from slot 1.
/// </summary>
public class Lua_QuanoRia_MaterialTools : LuaObject
{
	/// <summary>
	/// Two values go back to Lua: the success flag first, then the new object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			QuanoRia_MaterialTools o;
			o=new QuanoRia_MaterialTools();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Material, property name and float come from slots 1 to 3; only the flag is pushed, so the
	/// count is 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetFloat_s(IntPtr l) {
		try {
			UnityEngine.Material a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			QuanoRia_MaterialTools.SetFloat(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Returns 2: the flag, then the bool HasProperty gives for the name in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int HasProperty_s(IntPtr l) {
		try {
			UnityEngine.Material a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			var ret=QuanoRia_MaterialTools.HasProperty(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Whatever GetTexture returns for the material and name is pushed unchanged as the second
	/// value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetTexture_s(IntPtr l) {
		try {
			UnityEngine.Material a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			var ret=QuanoRia_MaterialTools.GetTexture(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The static wrappers go into the type table; the metatable gets the constructor and no base
	/// type.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"QuanoRia_MaterialTools");
		addMember(l,SetFloat_s);
		addMember(l,HasProperty_s);
		addMember(l,GetTexture_s);
		createTypeMetatable(l,constructor, typeof(QuanoRia_MaterialTools));
	}
}
