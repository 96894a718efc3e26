using System;
namespace SLua {
	/// <summary>
	/// The plug-ins' bindings (DOTween and its modules). Registered after the engine's (order 2) and
	/// before the game's.
	/// </summary>
	[LuaBinderAttribute(2)]
	public class BindDll {
		public static Action<IntPtr>[] GetBindList() {
			Action<IntPtr>[] list= {
				Lua_DG_Tweening_DOTweenAnimation.reg,
				Lua_DG_Tweening_DOTweenModulePhysics2D.reg,
				Lua_DG_Tweening_DOTweenModuleSprite.reg,
				Lua_DG_Tweening_DOTweenModuleUI.reg,
				Lua_DG_Tweening_DOTweenModuleUnityVersion.reg,
				Lua_DG_Tweening_DOTweenModuleUtils.reg,
				Lua_DG_Tweening_DOTweenProShortcuts.reg,
				Lua_DG_Tweening_DOTweenTools.reg,
			};
			return list;
		}
	}
}
