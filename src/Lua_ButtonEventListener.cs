/// <summary>
/// Lua binding for ButtonEventListener: the type only (its members are inherited); Lua reaches its delegate type through SLua.LuaDelegation.
/// </summary>
public class Lua_ButtonEventListener : SLua.LuaObject {
	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"ButtonEventListener");
		SLua.LuaObject.createTypeMetatable(l,null,typeof(ButtonEventListener),typeof(UnityEngine.MonoBehaviour));
	}
}
