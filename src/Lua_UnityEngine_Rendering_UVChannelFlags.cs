public class Lua_UnityEngine_Rendering_UVChannelFlags : SLua.LuaObject {
      public Lua_UnityEngine_Rendering_UVChannelFlags() {
      }
      public static void reg(System.IntPtr l) {
            SLua.LuaObject.getEnumTable(l, "UnityEngine.Rendering.UVChannelFlags");
            // Values are distinct powers of two, so flags combine bitwise: UV0 with UV2 gives 1 +
            // 4 = 5.
            SLua.LuaObject.addMember(l, 1, "UV0");
            SLua.LuaObject.addMember(l, 2, "UV1");
            SLua.LuaObject.addMember(l, 4, "UV2");
            SLua.LuaObject.addMember(l, 8, "UV3");
            // Removes the enum table from the Lua stack, balancing the stack after registration.
            LuaInterface.LuaDLL.lua_pop(l, 1);
      }
}
