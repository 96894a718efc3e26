using System;
namespace SLua {
	/// <summary>
	/// The engine types' bindings. Registered first (order 0), before the plug-ins' and the game's.
	/// </summary>
	[LuaBinderAttribute(0)]
	public class BindUnity {
		public static Action<IntPtr>[] GetBindList() {
			Action<IntPtr>[] list= {
				// Lua_UnityEngine_Experimental_AI_NavMeshQuery.reg, // [Map editor and engine bindings] brings this in
				// Lua_UnityEngine_Experimental_AI_NavMeshWorld.reg, // [Map editor and engine bindings] brings this in
				// Lua_UnityEngine_Experimental_AI_PathQueryStatus.reg, // [Map editor and engine bindings] brings this in
				// Lua_UnityEngine_Experimental_Animations_TransformSceneHandle.reg, // [Map editor and engine bindings] brings this in
				// Lua_UnityEngine_Experimental_Animations_TransformStreamHandle.reg, // [Map editor and engine bindings] brings this in
				// Lua_UnityEngine_Experimental_AssetBundlePatching_AssetBundleUtility.reg, // [Map editor and engine bindings] brings this in
				Lua_UnityEngine_Rendering_UVChannelFlags.reg,
			};
			return list;
		}
	}
}
