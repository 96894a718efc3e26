using System;
namespace SLua {
	/// <summary>
	/// The engine types' bindings. Registered first (order 0), before the plug-ins' and the game's.
	/// </summary>
	[LuaBinderAttribute(0)]
	public class BindUnity {
		public static Action<IntPtr>[] GetBindList() {
			Action<IntPtr>[] list= {
				Lua_UnityEngine_Experimental_AI_NavMeshQuery.reg,
				Lua_UnityEngine_Experimental_AI_NavMeshWorld.reg,
				Lua_UnityEngine_Experimental_AI_PathQueryStatus.reg,
				Lua_UnityEngine_Experimental_Animations_TransformSceneHandle.reg,
				Lua_UnityEngine_Experimental_Animations_TransformStreamHandle.reg,
				Lua_UnityEngine_Experimental_AssetBundlePatching_AssetBundleUtility.reg,
				Lua_UnityEngine_Rendering_UVChannelFlags.reg,
			};
			return list;
		}
	}
}
