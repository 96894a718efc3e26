/*
 * Every helper here funnels into CallLuaFunc. It looks up a global Lua function, or for
 * "Table:func" names the function stored on that global table, and calls it with the table passed
 * first, like Lua's colon call. If Lua isn't running or the function is missing, it logs a warning
 * and returns null.
 */
using SLua;
using UnityEngine;
using Utils;
using sluaAux;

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
            // A null or non-bool result, including when Lua isn't running or the function is
            // missing, counts as not shown.
            return CallLuaFunc("UIManager:IsWinShow", winName) is bool shown && shown;
        }

        internal static object CallLuaFunc(string funcName, params object[] args)
        {
            luaSvrManager manager = Singleton<luaSvrManager>.getInstance();
            if (manager == null || manager.luaSvr == null)
            {
                LogSys.LogWarning("UIManager: Lua is not running for " + funcName);
                return null;
            }
            // With no colon the whole name is a global function; "ReturnToLogin" resolves through
            // getFunction("ReturnToLogin").
            int colon = funcName.IndexOf(':');
            LuaTable win = colon < 0 ? null : manager.luaSvr.luaState[funcName.Substring(0, colon)] as LuaTable;
            LuaFunction func = colon < 0 ? manager.luaSvr.luaState.getFunction(funcName) : (win != null ? win[funcName.Substring(colon + 1)] as LuaFunction : null);
            if (func == null)
            {
                LogSys.LogWarning("UIManager: no Lua function " + funcName);
                return null;
            }
            if (win == null)
                return func.call(args);
            // Prepends the table as self: "NoticeWin:AddNotice" with (text, 0) calls
            // AddNotice(NoticeWin, text, 0).
            object[] withSelf = new object[args.Length + 1];
            withSelf[0] = win;
            args.CopyTo(withSelf, 1);
            return func.call(withSelf);
        }
    }
}
