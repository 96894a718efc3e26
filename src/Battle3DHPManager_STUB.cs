/*
 * Exposes the Battle3DHPManager singleton to Lua. A static accessor wraps Utils.Singleton, and the
 * binding class registers that accessor as the only member of a Lua type table named after the
 * manager.
 */
using UnityEngine;
using System;
using SLua;
using LuaInterface;

public class Battle3DHPManager_STUB : MonoBehaviour 
{
	public static Battle3DHPManager getInstance()
	{
		return Utils.Singleton<Battle3DHPManager>.getInstance();
	}
}

public class Lua_Battle3DHPManager_STUB : LuaObject
{
	static LuaCSFunction getInstanceFunction;

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int getInstance_s(IntPtr l)
	{
		try
		{
			Battle3DHPManager instance = Battle3DHPManager_STUB.getInstance();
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
		getTypeTable(l, "Battle3DHPManager");
		addMember(l, getInstanceFunction ?? (getInstanceFunction = getInstance_s));
		createTypeMetatable(l, null, typeof(Battle3DHPManager_STUB), typeof(MonoBehaviour));
	}
}
