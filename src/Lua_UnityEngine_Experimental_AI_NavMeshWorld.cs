/*
 * Exposes a Unity navigation-mesh world struct to Lua through SLua. The wrappers cover
 * construction, a validity check, job dependency registration and the static default-world lookup.
 * Each one pushes a true flag before any result, and reg publishes them under the engine type's
 * name.
 */
using System;
using SLua;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using LuaInterface;

public class Lua_UnityEngine_Experimental_AI_NavMeshWorld : LuaObject {

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			UnityEngine.Experimental.AI.NavMeshWorld o;
			// A parameterless struct construction yields a default-valued world. GetDefaultWorld_s
			// is the route to the engine's own world.
			o=new UnityEngine.Experimental.AI.NavMeshWorld();
			pushValue(l, true);
			pushValue(l, o);
			return 2;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsValid(IntPtr l) {
		try {
			UnityEngine.Experimental.AI.NavMeshWorld self;
			checkValueType<UnityEngine.Experimental.AI.NavMeshWorld>(l, 1,out self);
			System.Boolean ret = self.IsValid();
			pushValue(l, true);
			pushValue(l, ret);
			return 2;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}

	/// <summary>
	/// Adds the JobHandle at slot 2 to the world, then setBack returns the local struct copy to
	/// Lua. Only the flag is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddDependency(IntPtr l) {
		try {
			UnityEngine.Experimental.AI.NavMeshWorld self;
			checkValueType<UnityEngine.Experimental.AI.NavMeshWorld>(l, 1,out self);
			Unity.Jobs.JobHandle a1;
			checkValueType<Unity.Jobs.JobHandle>(l, 2,out a1);
			self.AddDependency(a1);
			pushValue(l, true);
			setBack(l, self);
			return 1;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}

	/// <summary>
	/// Reads no self, so Lua can call it without a world value. Its result is the kind of world the
	/// query constructor reads at slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetDefaultWorld_s(IntPtr l) {
		try {
			UnityEngine.Experimental.AI.NavMeshWorld ret = UnityEngine.Experimental.AI.NavMeshWorld.GetDefaultWorld();
			pushValue(l, true);
			pushValue(l, ret);
			return 2;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"UnityEngine.Experimental.AI.NavMeshWorld");
		addMember(l,IsValid);
		addMember(l,AddDependency);
		addMember(l,GetDefaultWorld_s);
		createTypeMetatable(l,constructor, typeof(UnityEngine.Experimental.AI.NavMeshWorld),typeof(System.ValueType));
	}
}
