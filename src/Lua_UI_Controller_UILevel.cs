/// <summary>
/// Publishes UILevel to Lua as numbers by name; the literals must match the C# enum, and the pop
/// removes the table that getEnumTable pushed.
/// </summary>
public class Lua_UI_Controller_UILevel : SLua.LuaObject {
      public static void reg(System.IntPtr l) {
            SLua.LuaObject.getEnumTable(l, "UI.Controller.UILevel");
            SLua.LuaObject.addMember(l, 0, "BACKGROUND");
            SLua.LuaObject.addMember(l, 1, "NORMAL");
            SLua.LuaObject.addMember(l, 2, "HIGHT");
            SLua.LuaObject.addMember(l, 3, "TOP");
            SLua.LuaObject.addMember(l, 4, "TOP_HIGHT");
            SLua.LuaObject.addMember(l, 5, "TOP_TOP");
            LuaInterface.LuaDLL.lua_pop(l, 1);
      }
}
