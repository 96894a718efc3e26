/*
 * Exposes the static AssetBundleUtility.PatchAssetBundles call to Lua, passing it two arrays read
 * from the Lua stack.
 */
using System;
using SLua;
using LuaInterface;
using UnityEngine;
using UnityEngine.Experimental.AssetBundlePatching;
public class Lua_UnityEngine_Experimental_AssetBundlePatching_AssetBundleUtility : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PatchAssetBundles_s(IntPtr l) {
		try {
			#region argument check
			UnityEngine.AssetBundle[] bundles;
			checkArray(l, 1, out bundles);
			string[] bundleNames;
			checkArray(l, 2, out bundleNames);
			#endregion

			#region argument get
			// Slot 1 supplies the bundles and slot 2 the names, and both arrays go to the call
			// unchanged.
			UnityEngine.Experimental.AssetBundlePatching.AssetBundleUtility.PatchAssetBundles(bundles, bundleNames);
			pushValue(l, true);
			#endregion

			return 1;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l, "UnityEngine.Experimental.AssetBundlePatching.AssetBundleUtility");
		addMember(l, PatchAssetBundles_s);
		// The null constructor means Lua gets no constructor for this type, only the static call.
		createTypeMetatable(l, null, typeof(UnityEngine.Experimental.AssetBundlePatching.AssetBundleUtility));
	}
}
