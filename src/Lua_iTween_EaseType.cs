/*
 * Registers iTween.EaseType under its C# name as a Lua table that maps each of the 31 ease names
 * to a number from 0 to 30.
 */
using System;
using SLua;
using LuaInterface;

/// <summary>
/// Exposes iTween.EaseType to Lua as numbers by name, e.g. iTween.EaseType.easeInQuad.
/// </summary>
public class Lua_iTween_EaseType : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"iTween.EaseType");
		// The numbers are literals and must stay equal to the C# enum values, or a name used from
		// Lua would select a different ease.
		addMember(l,0,"linear");
		addMember(l,1,"easeInQuad");
		addMember(l,2,"easeOutQuad");
		addMember(l,3,"easeInOutQuad");
		addMember(l,4,"easeInCubic");
		addMember(l,5,"easeOutCubic");
		addMember(l,6,"easeInOutCubic");
		addMember(l,7,"easeInQuart");
		addMember(l,8,"easeOutQuart");
		addMember(l,9,"easeInOutQuart");
		addMember(l,10,"easeInQuint");
		addMember(l,11,"easeOutQuint");
		addMember(l,12,"easeInOutQuint");
		addMember(l,13,"easeInSine");
		addMember(l,14,"easeOutSine");
		addMember(l,15,"easeInOutSine");
		addMember(l,16,"easeInExpo");
		addMember(l,17,"easeOutExpo");
		addMember(l,18,"easeInOutExpo");
		addMember(l,19,"easeInCirc");
		addMember(l,20,"easeOutCirc");
		addMember(l,21,"easeInOutCirc");
		addMember(l,22,"easeInBack");
		addMember(l,23,"easeOutBack");
		addMember(l,24,"easeInOutBack");
		addMember(l,25,"easeInElastic");
		addMember(l,26,"easeOutElastic");
		addMember(l,27,"easeInOutElastic");
		addMember(l,28,"easeInBounce");
		addMember(l,29,"easeOutBounce");
		addMember(l,30,"easeInOutBounce");
		// Pops the enum table that getEnumTable left on the stack, which restores the stack for
		// the next registration.
		LuaDLL.lua_pop(l, 1);
	}
}
