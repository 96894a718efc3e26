/*
 * Lua binding for iTween's static calls. Each wrapper reads its arguments from fixed Lua stack
 * slots and calls the iTween method of the same name. It then pushes true as a success flag,
 * followed by any result, and returns how many values it pushed. Any exception goes to error
 * instead. reg registers every wrapper on the "iTween" type table.
 */
using System;
using SLua;
using UnityEngine;
using LuaInterface;
/// <summary>
/// Lua binding for iTween's static calls: Hash builds the argument table, MoveTo, ScaleTo and
/// ShakePosition start a tween on a GameObject, StopByName stops one by its "name" argument.
/// </summary>
public class Lua_iTween : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Hash_s(IntPtr l) {
		try {
			object[] a;
			// Every argument, key then value, from slot 1 to the top.
			checkParams(l,1,out a);
			var ret=iTween.Hash(a);
			pushValue(l,true);
			pushValue(l,ret);
			// Two values: the flag and the Hashtable, which a script then passes as the second
			// argument of MoveTo, ScaleTo or ShakePosition.
			return 2;
		}
		catch(Exception e) {
			// Catching here keeps the exception from unwinding into the native Lua caller.
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int MoveTo_s(IntPtr l) {
		try {
			UnityEngine.GameObject a;
			// Slot 1 must be the target GameObject and slot 2 a Hashtable; a wrong type throws and
			// ends in error.
			checkType(l,1,out a);
			System.Collections.Hashtable b;
			checkType(l,2,out b);
			iTween.MoveTo(a,b);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ScaleTo_s(IntPtr l) {
		try {
			UnityEngine.GameObject a;
			checkType(l,1,out a);
			System.Collections.Hashtable b;
			checkType(l,2,out b);
			iTween.ScaleTo(a,b);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShakePosition_s(IntPtr l) {
		try {
			UnityEngine.GameObject a;
			checkType(l,1,out a);
			System.Collections.Hashtable b;
			checkType(l,2,out b);
			iTween.ShakePosition(a,b);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int StopByName_s(IntPtr l) {
		try {
			UnityEngine.GameObject a;
			checkType(l,1,out a);
			string b;
			checkType(l,2,out b);
			iTween.StopByName(a,b);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"iTween");
		addMember(l,Hash_s);
		addMember(l,MoveTo_s);
		addMember(l,ScaleTo_s);
		addMember(l,ShakePosition_s);
		addMember(l,StopByName_s);
		// No constructor is given, so scripts cannot create an iTween themselves; members iTween
		// inherits are looked up through the MonoBehaviour binding.
		createTypeMetatable(l,null, typeof(iTween),typeof(UnityEngine.MonoBehaviour));
	}
}
