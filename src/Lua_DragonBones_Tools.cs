/// <summary>
/// Lua binding for DragonBones.Tools, the holder of the ActionCallbck delegate type; it has no members of its own.
/// </summary>
public class Lua_DragonBones_Tools : SLua.LuaObject {
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			DragonBones.Tools o=new DragonBones.Tools();
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,o);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"DragonBones.Tools");
		SLua.LuaObject.createTypeMetatable(l,constructor,typeof(DragonBones.Tools));
	}
}
