/*
 * Exposes the scene manager to Lua through SLua. reg builds the Lua type table, listing each
 * wrapper function and property accessor, then attaches the metatable. Every wrapper except the
 * constructor and the static-field accessors works on the one instance returned by
 * Singleton<GameSceneManager>.getInstance(), so Lua calls share that object's state. Each wrapper
 * pushes true before any result and returns the count of pushed values; any exception is passed to
 * error instead.
 */
using System;
using UnityEngine;
using LuaInterface;
using SLua;
using Scene;
using Utils;
[UnityEngine.Scripting.Preserve]
public class Lua_Scene_GameSceneManager : LuaObject {
	/// <summary>
	/// Must run before Lua uses the type. The member list must come before createTypeMetatable,
	/// which closes the table opened by getTypeTable.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"Scene.GameSceneManager");
		addMember(l,ChageToBackScene_s);
		addMember(l,IsInBackScene_s);
		addMember(l,EnActiveLoadingScene_s);
		addMember(l,ActiveLoadingScene_s);
		addMember(l,LoadSceneInBack_s);
		addMember(l,HasSceneConfig_s);
		addMember(l,GetSceneConfig_s);
		addMember(l,ChangeToScene_s);
		addMember(l,ChangeToSceneImpl_s);
		addMember(l,OnFadeOutLoadingWin_s);
		addMember(l,sceneLoadCompleteAndInit_s);
		// The final false is the instance flag, so these accessors go on the type table rather
		// than on instances. SceneMono and CurSceneObject are registered the same way even though
		// their wrappers read the singleton.
		addMember(l,"changeToSence",get_changeToSence,set_changeToSence,false);
		addMember(l,"sCurSenceName",get_sCurSenceName,set_sCurSenceName,false);
		addMember(l,"uiCameraObj",get_uiCameraObj,set_uiCameraObj,false);
		addMember(l,"sceneCameraObj",get_sceneCameraObj,set_sceneCameraObj,false);
		addMember(l,"SceneMono",get_SceneMono,set_SceneMono,false);
		addMember(l,"CurSceneObject",get_CurSceneObject,set_CurSceneObject,false);
		// The null setter makes CurSceneTransform and LoadProcess read-only from Lua; only their
		// getters are bound.
		addMember(l,"CurSceneTransform",get_CurSceneTransform,null,false);
		addMember(l,"LoadProcess",get_LoadProcess,null,false);
		// Singleton<GameSceneManager> is passed as the parent type, so Lua lookups that miss here
		// can fall back to the bindings of that type.
		createTypeMetatable(l,constructor, typeof(GameSceneManager),typeof(Singleton<GameSceneManager>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			GameSceneManager o;
			o=new GameSceneManager();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ChageToBackScene_s(IntPtr l) {
		try {
			GameSceneManager self=Singleton<GameSceneManager>.getInstance();
			string a1;
			// checkType throws if slot 2 cannot be read as a string. The catch turns that into
			// error(l,e), and the manager is not called.
			checkType(l,2,out a1);
			self.ChageToBackScene(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsInBackScene_s(IntPtr l) {
		try {
			GameSceneManager self=Singleton<GameSceneManager>.getInstance();
			string a1;
			checkType(l,2,out a1);
			var ret=self.IsInBackScene(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int EnActiveLoadingScene_s(IntPtr l) {
		try {
			GameSceneManager self=Singleton<GameSceneManager>.getInstance();
			// Takes no arguments, so nothing on the Lua stack is read. The call runs on the
			// singleton as it stands.
			self.EnActiveLoadingScene();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ActiveLoadingScene_s(IntPtr l) {
		try {
			GameSceneManager self=Singleton<GameSceneManager>.getInstance();
			self.ActiveLoadingScene();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LoadSceneInBack_s(IntPtr l) {
		try {
			GameSceneManager self=Singleton<GameSceneManager>.getInstance();
			string a1;
			checkType(l,2,out a1);
			self.LoadSceneInBack(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int HasSceneConfig_s(IntPtr l) {
		try {
			GameSceneManager self=Singleton<GameSceneManager>.getInstance();
			string a1;
			checkType(l,2,out a1);
			// The answer comes straight from the singleton. The wrapper keeps no cache of config
			// names.
			var ret=self.HasSceneConfig(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetSceneConfig_s(IntPtr l) {
		try {
			GameSceneManager self=Singleton<GameSceneManager>.getInstance();
			string a1;
			checkType(l,2,out a1);
			// pushValue hands Lua whatever GetSceneConfig returns, so its result type decides how
			// Lua receives it.
			var ret=self.GetSceneConfig(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ChangeToScene_s(IntPtr l) {
		try {
			GameSceneManager self=Singleton<GameSceneManager>.getInstance();
			string a1;
			checkType(l,2,out a1);
			// ChangeToScene and ChangeToSceneImpl are bound separately, so Lua can call either of
			// them directly, in any order.
			self.ChangeToScene(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ChangeToSceneImpl_s(IntPtr l) {
		try {
			GameSceneManager self=Singleton<GameSceneManager>.getInstance();
			string a1;
			checkType(l,2,out a1);
			self.ChangeToSceneImpl(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnFadeOutLoadingWin_s(IntPtr l) {
		try {
			GameSceneManager self=Singleton<GameSceneManager>.getInstance();
			// Like EnActiveLoadingScene_s, it reads no arguments and pushes only the success
			// marker.
			self.OnFadeOutLoadingWin();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int sceneLoadCompleteAndInit_s(IntPtr l) {
		try {
			GameSceneManager self=Singleton<GameSceneManager>.getInstance();
			string a1;
			checkType(l,2,out a1);
			// Two arguments are read: the scene name from slot 2 and the config from slot 3.
			SceneConfig a2;
			// checkValueType reads slot 3 as a value type rather than as an object reference. A
			// bad value there throws before sceneLoadCompleteAndInit runs.
			checkValueType(l,3,out a2);
			self.sceneLoadCompleteAndInit(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_changeToSence(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GameSceneManager.changeToSence);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_changeToSence(IntPtr l) {
		try {
			string v;
			checkType(l,2,out v);
			GameSceneManager.changeToSence=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_sCurSenceName(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GameSceneManager.sCurSenceName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_sCurSenceName(IntPtr l) {
		try {
			string v;
			checkType(l,2,out v);
			GameSceneManager.sCurSenceName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_uiCameraObj(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GameSceneManager.uiCameraObj);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_uiCameraObj(IntPtr l) {
		try {
			// The value in slot 2 is read as a GameObject. If checkType throws, the catch returns
			// error(l,e) and the field keeps its old value.
			GameObject v;
			checkType(l,2,out v);
			GameSceneManager.uiCameraObj=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_sceneCameraObj(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GameSceneManager.sceneCameraObj);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_sceneCameraObj(IntPtr l) {
		try {
			GameObject v;
			checkType(l,2,out v);
			GameSceneManager.sceneCameraObj=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_SceneMono(IntPtr l) {
		try {
			GameSceneManager self=Singleton<GameSceneManager>.getInstance();
			pushValue(l,true);
			pushValue(l,self.SceneMono);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_SceneMono(IntPtr l) {
		try {
			GameSceneManager self=Singleton<GameSceneManager>.getInstance();
			// A failed read of slot 2 as a BaseScene throws before the assignment, so SceneMono is
			// left as it was.
			BaseScene v;
			checkType(l,2,out v);
			self.SceneMono=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CurSceneObject(IntPtr l) {
		try {
			GameSceneManager self=Singleton<GameSceneManager>.getInstance();
			pushValue(l,true);
			pushValue(l,self.CurSceneObject);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_CurSceneObject(IntPtr l) {
		try {
			GameSceneManager self=Singleton<GameSceneManager>.getInstance();
			GameObject v;
			checkType(l,2,out v);
			self.CurSceneObject=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CurSceneTransform(IntPtr l) {
		try {
			GameSceneManager self=Singleton<GameSceneManager>.getInstance();
			pushValue(l,true);
			pushValue(l,self.CurSceneTransform);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_LoadProcess(IntPtr l) {
		try {
			GameSceneManager self=Singleton<GameSceneManager>.getInstance();
			pushValue(l,true);
			// LoadProcess is read from the singleton on every call, so Lua must poll this getter
			// again to see a newer value.
			pushValue(l,self.LoadProcess);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
}
