// Stand-in for SLua: the attribute that marks a class for Lua export (the [Lua runtime] issue's; drop this file when its runtime is in).
namespace SLua
{
    public class CustomExLuaClassAttribute : System.Attribute { }
}
