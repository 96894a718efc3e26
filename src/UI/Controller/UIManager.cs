using UnityEngine;
using Utils;

namespace UI.Controller
{
    /// <summary>
    /// The C# side of the Lua UI: calls the UI's Lua functions ("Battle3DWin:PreloadComplete" calls PreloadComplete on the
    /// Lua table Battle3DWin) through luaSvrManager.
    /// </summary>
    public partial class UIManager
    {
        public delegate void onLuaFuncEventHandle(GameObject go);

        public static void CallLuaFuncParam(string funcName, string param, int nParam)
        {
            CallLuaFunc(funcName, param, nParam);
        }

        public static void CallLuaFuncCall(string funcName, GameObject go)
        {
            CallLuaFunc(funcName, go);
        }

        /// <summary>Whether the Lua UI shows the window of that name.</summary>
        public static bool IsWinShow(string winName)
        {
            return CallLuaFunc("UIManager:IsWinShow", winName) is bool shown && shown;
        }

        private static object CallLuaFunc(string funcName, params object[] args)
        {
            // [Lua runtime] joins here: the call goes to luaSvrManager's Lua state.
            LogSys.Log("UIManager: no Lua UI for " + funcName);
            return null;
        }
    }
}
