using UnityEngine;
using System;
using SLua;
using LuaInterface;

/// <summary>
/// Returns the Battle3DManager singleton, for the Lua binding below.
/// </summary>
public class Battle3DManager_STUB: MonoBehaviour 
{
	public static Battle3DManager getInstance()
	{
		return Utils.Singleton<Battle3DManager>.getInstance();
	}
}

/// <summary>
/// Lua sees this as "Battle3DManager". The only member is the static getInstance.
/// </summary>
public class Lua_Battle3DManager_STUB : LuaObject
{
	static LuaCSFunction getInstanceFunction;

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int getInstance_s(IntPtr l)
	{
		try
		{
			Battle3DManager instance = Battle3DManager_STUB.getInstance();
			pushValue(l, true);
			pushValue(l, instance);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	public static void reg(IntPtr l)
	{
		getTypeTable(l, "Battle3DManager");
		addMember(l, getInstanceFunction ?? (getInstanceFunction = getInstance_s));
		createTypeMetatable(l, null, typeof(Battle3DManager_STUB), typeof(MonoBehaviour));
	}
}
