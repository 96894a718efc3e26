/// <summary>
/// Lua binding for ITweenScale: the type only (its members are inherited); Lua reaches its delegate type through SLua.LuaDelegation.
/// </summary>
public class Lua_ITweenScale : SLua.LuaObject {
	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"ITweenScale");
		SLua.LuaObject.createTypeMetatable(l,null,typeof(ITweenScale),typeof(UnityEngine.MonoBehaviour));
	}
}
