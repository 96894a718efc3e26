/// <summary>
/// Lua binding for GoldFishEffect: the type only (its members are inherited); Lua reaches its delegate type through SLua.LuaDelegation.
/// </summary>
public class Lua_GoldFishEffect : SLua.LuaObject {
	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"GoldFishEffect");
		SLua.LuaObject.createTypeMetatable(l,null,typeof(GoldFishEffect),typeof(UnityEngine.MonoBehaviour));
	}
}
