/*
 * Exposes the Battle3DHurtManager singleton to Lua. A static accessor wraps Utils.Singleton, and
 * the binding class registers that accessor as the only member of a Lua type table named after the
 * manager.
 */
using UnityEngine;
using System;
using SLua;
using LuaInterface;

public class Battle3DHurtManager_STUB : MonoBehaviour
{
	public static Battle3DHurtManager getInstance()
	{
		return Utils.Singleton<Battle3DHurtManager>.getInstance();
	}
}

public class Lua_Battle3DHurtManager_STUB : LuaObject
{
	static LuaCSFunction getInstanceFunction;

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int getInstance_s(IntPtr l)
	{
		try
		{
			Battle3DHurtManager instance = Battle3DHurtManager_STUB.getInstance();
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
		// Lua sees the manager's own name, but the metatable is built for the wrapper class, with
		// MonoBehaviour as its parent.
		getTypeTable(l, "Battle3DHurtManager");
		addMember(l, getInstanceFunction ?? (getInstanceFunction = getInstance_s));
		createTypeMetatable(l, null, typeof(Battle3DHurtManager_STUB), typeof(MonoBehaviour));
	}
}
