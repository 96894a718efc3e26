// Stand-in for SLua: the attribute that marks the 2D battle's classes for binding, until the SLua runtime lands.
namespace SLua
{
    public class CustomLuaClassAttribute : System.Attribute { }
}
