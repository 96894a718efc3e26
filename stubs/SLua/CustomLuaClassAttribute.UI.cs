// Stand-in for SLua: the mark on classes bound for Lua, as the [UI widgets] files use it until the [Lua runtime] stand-in lands.
namespace SLua
{
    public partial class CustomLuaClassAttribute : System.Attribute { }
}
namespace LuaInterface { }
