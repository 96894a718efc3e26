/// <summary>
/// Lua binding for ITweenPosition: the type only (its members are inherited); Lua reaches its delegate type through SLua.LuaDelegation.
/// </summary>
public class Lua_ITweenPosition : SLua.LuaObject {
	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"ITweenPosition");
		SLua.LuaObject.createTypeMetatable(l,null,typeof(ITweenPosition),typeof(UnityEngine.MonoBehaviour));
	}
}
