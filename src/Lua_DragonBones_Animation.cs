/// <summary>
/// Lua binding for DragonBones.Animation: Play(name[, playTimes]) and the last animation played.
/// </summary>
public class Lua_DragonBones_Animation : SLua.LuaObject {
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int Play(System.IntPtr l) {
		try {
			int argc=LuaInterface.LuaDLL.lua_gettop(l);
			DragonBones.Animation self=(DragonBones.Animation)SLua.LuaObject.checkSelf(l);
			System.String a1=null;
			if(argc>1) SLua.LuaObject.checkType(l,2,out a1);
			System.Int32 a2=-1;
			if(argc>2) SLua.LuaObject.checkType(l,3,out a2);
			self.Play(a1,a2);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_lastAnimationName(System.IntPtr l) {
		try {
			DragonBones.Animation self=(DragonBones.Animation)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,self.lastAnimationName);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	static public void reg(System.IntPtr l) {
		// lastAnimationName is registered with no setter, so Lua can read it but not assign it. No
		// base type is passed for this type.
		SLua.LuaObject.getTypeTable(l,"DragonBones.Animation");
		SLua.LuaObject.addMember(l,Play);
		SLua.LuaObject.addMember(l,"lastAnimationName",get_lastAnimationName,null,true);
		SLua.LuaObject.createTypeMetatable(l,null,typeof(DragonBones.Animation));
	}
}
