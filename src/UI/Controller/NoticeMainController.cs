/*
 * Declares a window controller contract and UI levels marked for SLua export.
 */
using UnityEngine;

using Common.ResourcesManager;


namespace UI.Controller
{
    public interface IController
    {
        bool CreateWin(int iDepth, bool byAction);
        bool DestroyWin(bool byAction);
    }

    [SLua.CustomLuaClass]
    public enum UILevel
    {
        /// <summary>
        /// Levels ascend from 0 to 5.
        /// </summary>
        BACKGROUND = 0,
        NORMAL = 1,
        HIGHT = 2,
        TOP = 3,
        TOP_HIGHT = 4,
        TOP_TOP = 5,
    }
}
