/// <summary>
/// Lua binding for ITweenAlpha: the type only (its members are inherited); Lua reaches its delegate type through SLua.LuaDelegation.
/// </summary>
public class Lua_ITweenAlpha : SLua.LuaObject {
	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"ITweenAlpha");
		SLua.LuaObject.createTypeMetatable(l,null,typeof(ITweenAlpha),typeof(UnityEngine.MonoBehaviour));
	}
}
