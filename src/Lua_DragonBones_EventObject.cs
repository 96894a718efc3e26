/// <summary>
/// Lua binding for DragonBones.EventObject: the event type names and an event's name.
/// </summary>
public class Lua_DragonBones_EventObject : SLua.LuaObject {
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			DragonBones.EventObject o=new DragonBones.EventObject();
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,o);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_FRAME_EVENT(System.IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,DragonBones.EventObject.FRAME_EVENT);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_COMPLETE(System.IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,DragonBones.EventObject.COMPLETE);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_name(System.IntPtr l) {
		try {
			DragonBones.EventObject self=(DragonBones.EventObject)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,self.name);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_name(System.IntPtr l) {
		try {
			DragonBones.EventObject self=(DragonBones.EventObject)SLua.LuaObject.checkSelf(l);
			System.String v;
			SLua.LuaObject.checkType(l,2,out v);
			self.name=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	static public void reg(System.IntPtr l) {
		// FRAME_EVENT and COMPLETE pass false and a null setter, so they are static and read-only
		// from Lua. name passes true, which makes it a readable and writable instance member. A
		// constructor is registered here, unlike in the MonoBehaviour bindings, so scripts can
		// create an EventObject by calling the class.
		SLua.LuaObject.getTypeTable(l,"DragonBones.EventObject");
		SLua.LuaObject.addMember(l,"FRAME_EVENT",get_FRAME_EVENT,null,false);
		SLua.LuaObject.addMember(l,"COMPLETE",get_COMPLETE,null,false);
		SLua.LuaObject.addMember(l,"name",get_name,set_name,true);
		SLua.LuaObject.createTypeMetatable(l,constructor,typeof(DragonBones.EventObject));
	}
}
