/// <summary>
/// Lua binding for FastAction.FastMove: the type only (its members are inherited); Lua reaches its delegate type through SLua.LuaDelegation.
/// </summary>
public class Lua_FastAction_FastMove : SLua.LuaObject {
	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"FastAction.FastMove");
		SLua.LuaObject.createTypeMetatable(l,null,typeof(FastAction.FastMove),typeof(UnityEngine.MonoBehaviour));
	}
}
