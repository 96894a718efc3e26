/*
 * Turns pointer messages (hover, press, click, drag over and drag end) into C# delegate calls, and
 * for hover, press and click also into calls of Lua functions registered by name. Each handler
 * invokes its delegate first and then the Lua callback through the global slua state. The handler
 * methods are private, so they are reached only through messages sent by name.
 */
using System;
using UnityEngine;
using SLua;

[CustomLuaClass]
public class MouseEventMono : MonoBehaviour 
{
    private string _luaCallbackOnHover;
    private string _luaCallbackOnPress;
    private string _luaCallbackOnClick;

    public delegate void VoidDelegate(GameObject go);
    public delegate void DragDelegate(GameObject draged, GameObject to);

    public VoidDelegate onMouseDown;
    public VoidDelegate onMouseUp;
    public VoidDelegate onHover;
    public VoidDelegate onClick;
    public DragDelegate onDragOver;
    public VoidDelegate onDragEnd;

    void OnHover(bool isOver)
    {
        // Only entering triggers callbacks; leaving is ignored.
        if (isOver)
        {
            if (onHover != null)
                onHover(gameObject);
            RunLuaCallback(1);
        }
    }

    void OnDragOver(System.Object draggedObject)
    {
        // The argument is cast to GameObject, and the dragged object comes first with this object
        // second.
        if (onDragOver != null)
            onDragOver((GameObject)draggedObject, gameObject);
    }

    void OnDragEnd()
    {
        if (onDragEnd != null)
            onDragEnd(gameObject);
    }

    void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            if (onMouseDown != null)
                onMouseDown(gameObject);
            RunLuaCallback(2);
        }
        else
        {
            if (onMouseUp != null)
                onMouseUp(gameObject);
        }
    }

    void OnClick()
    {
        if (onClick != null)
            onClick(gameObject);
        RunLuaCallback(3);
    }
    
    /// <summary>
    /// nType 1 is hover, 2 is press and 3 is click, and any other value is ignored. A later call
    /// replaces the name, and a null or empty name turns that callback off.
    /// </summary>
    public void RegisterLuaHandler(int nType, string luaCallback)
    {
        if (nType == 1)
        {
            _luaCallbackOnHover = luaCallback;
        }
        else if (nType == 2)
        {
            _luaCallbackOnPress = luaCallback;
        }
        else if (nType == 3) 
        {
            _luaCallbackOnClick = luaCallback;
        }
    }

    private void RunLuaCallback(int nType)
    {
        if (nType == 1 && !string.IsNullOrEmpty(_luaCallbackOnHover))
        {
            // The function is looked up by name on every event, so a name registered before its
            // Lua function exists works once the function is defined.
            LuaState ls = Utils.Singleton<sluaAux.luaSvrManager>.getInstance().luaSvr.luaState;
            LuaFunction func = ls.getFunction(_luaCallbackOnHover);
            func.call(gameObject);
        }
        else if (nType == 2 && !string.IsNullOrEmpty(_luaCallbackOnPress))
        {
            LuaState ls = Utils.Singleton<sluaAux.luaSvrManager>.getInstance().luaSvr.luaState;
            LuaFunction func = ls.getFunction(_luaCallbackOnPress);
            func.call(gameObject);
        }
        else if (nType == 3 && !string.IsNullOrEmpty(_luaCallbackOnClick))
        {
            LuaState ls = Utils.Singleton<sluaAux.luaSvrManager>.getInstance().luaSvr.luaState;
            LuaFunction func = ls.getFunction(_luaCallbackOnClick);
            func.call(gameObject);
        }
    }

}
