/*
 * Gives Lua a constructor for CooldownUpdate. Every other member is pointed at the static wrappers
 * in Lua_SkillCooldownUpdate, so a change to those wrappers changes both types.
 */
using System;
using LuaInterface;
using SLua;
/// <summary>
/// Lua binding for CooldownUpdate, SkillCooldownUpdate under another name: it registers SkillCooldownUpdate's
/// wrappers, which act on any SkillCooldownUpdate, for the CooldownUpdate type.
/// </summary>
public class Lua_CooldownUpdate : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CooldownUpdate o;
			o=new CooldownUpdate();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CooldownUpdate");
		addMember(l,Lua_SkillCooldownUpdate.SetEndTime);
		addMember(l,Lua_SkillCooldownUpdate.SetArriveTime);
		addMember(l,Lua_SkillCooldownUpdate.Pause);
		addMember(l,Lua_SkillCooldownUpdate.Play);
		// OnComplete and OnUpdate are registered with a null getter, so scripts can assign these
		// callbacks but cannot read them back.
		addMember(l,"OnComplete",null,Lua_SkillCooldownUpdate.set_OnComplete,true);
		addMember(l,"OnUpdate",null,Lua_SkillCooldownUpdate.set_OnUpdate,true);
		addMember(l,"textLabel",Lua_SkillCooldownUpdate.get_textLabel,Lua_SkillCooldownUpdate.set_textLabel,true);
		addMember(l,"cdImage",Lua_SkillCooldownUpdate.get_cdImage,Lua_SkillCooldownUpdate.set_cdImage,true);
		addMember(l,"bDecimal",Lua_SkillCooldownUpdate.get_bDecimal,Lua_SkillCooldownUpdate.set_bDecimal,true);
		createTypeMetatable(l,constructor, typeof(CooldownUpdate),typeof(UnityEngine.MonoBehaviour));
	}
}
