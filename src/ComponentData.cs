/*
 * Attaches one set of general-purpose values (numbers, text, colours, a grey flag and string
 * parameters) to a GameObject and exposes it to Lua. Get returns the existing instance or adds
 * one, and GetParam reads a parameter by index.
 */
using UnityEngine;
using UnityEngine.UI;
using SLua;

/// <summary>
/// 组件数据（暂不优化）
/// </summary>
[DisallowMultipleComponent]
[CustomLuaClass]
public class ComponentData : MonoBehaviour {
    //最重要的通用数字
    public int Tag = 0;

    //ID
    public int Id = 0;

    //值
    public int Value = 0; 

    //文本
    public string Text = string.Empty;

    //正文Color
    public Color color = Color.white;

    //描绘描边Color
    public Color eColor = Color.white;

    //名称
    public string Name = string.Empty;

    //是否是变灰
    public bool bGray = false;

    //扩展参数
    public string[] Params;

    /// <summary>
    /// 获取组件数据组件
    /// </summary>
    /// <param name="go"></param>
    /// <returns></returns>
    public static ComponentData Get(GameObject go)
    {
        ComponentData data = go.GetComponent<ComponentData>();
        return data != null ? data : go.AddComponent<ComponentData>();
    }

    public string GetParam(int index)
    {
        // An out-of-range index, negative or past the end, returns an empty string instead of
        // throwing; a null Params array is not checked.
        if(index < 0 || index >= Params.Length)
        {
            return string.Empty;
        }

        return Params[index];
    }
}
