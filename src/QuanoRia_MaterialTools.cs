/*
 * Exposes three static Material helpers to Lua through SLua, each passing the property name
 * straight to the matching Material method and returning its result.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class QuanoRia_MaterialTools
{
    public QuanoRia_MaterialTools()
    {
    }


    public static void SetFloat(Material mat, string propertyName, float value)
    {
        mat.SetFloat(propertyName, value);
    }

    public static bool HasProperty(Material mat, string propertyName)
    {
        return mat.HasProperty(propertyName);
    }


    public static Texture GetTexture(Material mat, string propertyName)
    {
        return mat.GetTexture(propertyName);
    }
}
