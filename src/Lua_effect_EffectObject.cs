/// <summary>
/// Lua binding for effect.EffectObject: the type only; Lua reaches its delegate type through SLua.LuaDelegation.
/// </summary>
public class Lua_effect_EffectObject : SLua.LuaObject {
	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"effect.EffectObject");
		SLua.LuaObject.createTypeMetatable(l,null,typeof(effect.EffectObject));
	}
}
