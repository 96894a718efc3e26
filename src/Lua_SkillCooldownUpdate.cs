/*
 * Binds a cooldown component for Lua: calls that set its end or arrive time and pause or play it,
 * write-only callback properties, and read/write access to its label, image and decimal flag. Each
 * wrapper takes self from slot 1, reads arguments from slot 2 on, and returns true alone or true
 * plus a value. Callback setters go through LuaDelegation.checkDelegate, whose op code decides
 * whether the Lua function replaces the C# delegate, joins it or is taken out of it.
 */
using UnityEngine;
using System;
using LuaInterface;
using SLua;
using Object = UnityEngine.Object;
/// <summary>
/// Lua binding for SkillCooldownUpdate: a script starts, pauses and resumes a countdown and hands its callbacks.
/// The functions are public so that Lua_CooldownUpdate registers the same ones for CooldownUpdate. OnArrive is not
/// bound: LuaDelegation.cs has no overload for its delegate type.
/// </summary>
public class Lua_SkillCooldownUpdate : LuaObject
{
	/// <summary>
	/// Creates the component with new and pushes it after the success flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			SkillCooldownUpdate o;
			o=new SkillCooldownUpdate();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetEndTime(IntPtr l) {
		try {
			SkillCooldownUpdate self=(SkillCooldownUpdate)checkSelf(l);
			// iParam and sParam are optional, as in C#: a missing one takes its default.
			int argc=LuaDLL.lua_gettop(l);
			System.Single a1;
			// The time in slot 2 is always read; it has no default, unlike the two arguments after
			// it.
			checkType(l,2,out a1);
			System.Int32 a2=0;
			if(argc>=3) checkType(l,3,out a2);
			System.String a3="";
			if(argc>=4) checkType(l,4,out a3);
			self.SetEndTime(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Takes a single float from slot 2 and forwards it; only the success flag is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetArriveTime(IntPtr l) {
		try {
			SkillCooldownUpdate self=(SkillCooldownUpdate)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			self.SetArriveTime(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Pause and Play take nothing but self and return only the flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Pause(IntPtr l) {
		try {
			SkillCooldownUpdate self=(SkillCooldownUpdate)checkSelf(l);
			self.Pause();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Play(IntPtr l) {
		try {
			SkillCooldownUpdate self=(SkillCooldownUpdate)checkSelf(l);
			self.Play();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The op from checkDelegate picks the action: 0 assigns the Lua function and drops earlier
	/// handlers, 1 adds it, 2 removes it. Any other op changes nothing and still returns success.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OnComplete(IntPtr l) {
		try {
			SkillCooldownUpdate self=(SkillCooldownUpdate)checkSelf(l);
			SkillCooldownUpdate.TimeOverCallback v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) {
				self.OnComplete=v;
			}
			else if(op==1) {
				self.OnComplete+=v;
			}
			else if(op==2) {
				self.OnComplete-=v;
			}
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Same three-way handling as OnComplete, for a parameterless Action.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OnUpdate(IntPtr l) {
		try {
			SkillCooldownUpdate self=(SkillCooldownUpdate)checkSelf(l);
			System.Action v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) {
				self.OnUpdate=v;
			}
			else if(op==1) {
				self.OnUpdate+=v;
			}
			else if(op==2) {
				self.OnUpdate-=v;
			}
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Pushes the Text reference the component holds, as it is.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_textLabel(IntPtr l) {
		try {
			SkillCooldownUpdate self=(SkillCooldownUpdate)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.textLabel);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_textLabel(IntPtr l) {
		try {
			SkillCooldownUpdate self=(SkillCooldownUpdate)checkSelf(l);
			UnityEngine.UI.Text v;
			checkType(l,2,out v);
			self.textLabel=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_cdImage(IntPtr l) {
		try {
			SkillCooldownUpdate self=(SkillCooldownUpdate)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.cdImage);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Replaces the component's Image with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_cdImage(IntPtr l) {
		try {
			SkillCooldownUpdate self=(SkillCooldownUpdate)checkSelf(l);
			UnityEngine.UI.Image v;
			checkType(l,2,out v);
			self.cdImage=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_bDecimal(IntPtr l) {
		try {
			SkillCooldownUpdate self=(SkillCooldownUpdate)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.bDecimal);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Slot 2 is read as a bool and stored in bDecimal.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_bDecimal(IntPtr l) {
		try {
			SkillCooldownUpdate self=(SkillCooldownUpdate)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.bDecimal=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// OnComplete and OnUpdate get null as their getter, so Lua can set them but not read them
	/// back; the constructor and the MonoBehaviour base go to the metatable.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"SkillCooldownUpdate");
		addMember(l,SetEndTime);
		addMember(l,SetArriveTime);
		addMember(l,Pause);
		addMember(l,Play);
		addMember(l,"OnComplete",null,set_OnComplete,true);
		addMember(l,"OnUpdate",null,set_OnUpdate,true);
		addMember(l,"textLabel",get_textLabel,set_textLabel,true);
		addMember(l,"cdImage",get_cdImage,set_cdImage,true);
		addMember(l,"bDecimal",get_bDecimal,set_bDecimal,true);
		createTypeMetatable(l,constructor, typeof(SkillCooldownUpdate), typeof(UnityEngine.MonoBehaviour));
	}
}
