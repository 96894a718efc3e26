/// <summary>
/// Lua binding for player.ModelDelegate: the type only; Lua reaches its delegate type through SLua.LuaDelegation.
/// </summary>
public class Lua_player_ModelDelegate : SLua.LuaObject {
	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"player.ModelDelegate");
		SLua.LuaObject.createTypeMetatable(l,null,typeof(player.ModelDelegate));
	}
}
