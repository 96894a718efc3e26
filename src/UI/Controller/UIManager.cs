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

        /// <summary>Calls a global Lua function, or "Table:Function" on its table (the table goes first, as Lua's colon does).</summary>
        private static object CallLuaFunc(string funcName, params object[] args)
        {
            SLua.LuaSvr svr = Singleton<sluaAux.luaSvrManager>.getInstance().luaSvr;
            string[] names = funcName.Split(':');
            SLua.LuaTable table = svr != null && names.Length == 2 ? svr.luaState[names[0]] as SLua.LuaTable : null;
            SLua.LuaFunction func = table != null ? table[names[1]] as SLua.LuaFunction : svr != null && names.Length == 1 ? svr.luaState[funcName] as SLua.LuaFunction : null;
            if (func == null)
            {
                LogSys.Log("UIManager: no Lua UI for " + funcName);
                return null;
            }
            if (table == null)
                return func.call(args);
            object[] withSelf = new object[args.Length + 1];
            withSelf[0] = table;
            args.CopyTo(withSelf, 1);
            return func.call(withSelf);
        }
    }
}
