/*
 * Bridges HighLightMono to Lua through SLua. Each wrapper pulls its arguments off the Lua stack
 * with checkType, calls the matching HighLightMono member, and pushes true as a success flag
 * before any result. An exception is caught and passed to error(l,e), so it is reported to Lua
 * instead of leaving the callback. reg collects the wrappers and the fValue and bUseCommonMat
 * accessors into the HighLightMono type table and links that table to MonoBehaviour's.
 */
using UnityEngine;
using System;
using LuaInterface;
using SLua;
using Object = UnityEngine.Object;
/// <summary>
/// Lua binding for HighLightMono. ToHighLight, ToReverse and FromTo exist as instance methods (obj:ToHighLight(v, speed)) and as statics on the class table taking the GameObject first (HighLightMono.ToHighLight(go, v, speed)).
/// </summary>
public class Lua_HighLightMono : LuaObject
{
	/// <summary>
	/// Slot 1 holds the component, so the two Single values are read from slots 2 and 3 and passed
	/// on in that order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ToHighLight(IntPtr l) {
		try {
			HighLightMono self=(HighLightMono)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			self.ToHighLight(a1,a2);
			// Nothing from ToHighLight is pushed, so the only value returned is the flag and the
			// count is 1.
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ToReverse(IntPtr l) {
		try {
			HighLightMono self=(HighLightMono)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			self.ToReverse(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The three floats come from slots 2 to 4, and their order on the Lua side must match the
	/// order FromTo takes them.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int FromTo(IntPtr l) {
		try {
			HighLightMono self=(HighLightMono)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			System.Single a3;
			checkType(l,4,out a3);
			self.FromTo(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Static wrapper: the GameObject sits in slot 1 because there is no self. It returns 2 values,
	/// the flag and what HighLightMono.GetComponent gives for that object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetComponent_s(IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			var ret=HighLightMono.GetComponent(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The slot types are fixed as GameObject, Single, Boolean, so a script must pass the arguments
	/// in exactly that order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Set_s(IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			System.Boolean a3;
			checkType(l,3,out a3);
			HighLightMono.Set(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Reverse_s(IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			System.Boolean a2;
			checkType(l,2,out a2);
			HighLightMono.Reverse(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ToHighLight_s(IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			HighLightMono.ToHighLight(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ToReverse_s(IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			HighLightMono.ToReverse(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// This takes one more argument than the instance FromTo. The GameObject in slot 1 replaces
	/// self, which keeps the three floats in slots 2 to 4.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int FromTo_s(IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			System.Single a4;
			checkType(l,4,out a4);
			HighLightMono.FromTo(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Returns the flag and the current fValue of the component found in slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_fValue(IntPtr l) {
		try {
			HighLightMono self=(HighLightMono)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.fValue);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The new value is read from slot 2 and written straight to the field, with no clamping in
	/// this wrapper.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_fValue(IntPtr l) {
		try {
			HighLightMono self=(HighLightMono)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.fValue=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_bUseCommonMat(IntPtr l) {
		try {
			HighLightMono self=(HighLightMono)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.bUseCommonMat);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_bUseCommonMat(IntPtr l) {
		try {
			HighLightMono self=(HighLightMono)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.bUseCommonMat=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// getTypeTable opens the table that the addMember calls fill, and createTypeMetatable
	/// completes it, so new members belong between them. Names ending in _s are registered as
	/// statics with the suffix dropped.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"HighLightMono");
		addMember(l,ToHighLight);
		addMember(l,ToReverse);
		addMember(l,FromTo);
		addMember(l,GetComponent_s);
		addMember(l,Set_s);
		addMember(l,Reverse_s);
		addMember(l,ToHighLight_s);
		addMember(l,ToReverse_s);
		addMember(l,FromTo_s);
		addMember(l,"fValue",get_fValue,set_fValue,true);
		addMember(l,"bUseCommonMat",get_bUseCommonMat,set_bUseCommonMat,true);
		// A null constructor leaves Lua with no way to create the component through this table.
		// MonoBehaviour is named as the parent type.
		createTypeMetatable(l,null, typeof(HighLightMono), typeof(UnityEngine.MonoBehaviour));
	}
}
