namespace UI.Controller
{
    /// <summary>The call UtilTools' UI events and tips go through.</summary>
    public partial class UIManager
    {
        /// <summary>Calls a function of the Lua UI ("Win:Func" or a global function) with the arguments; its result.</summary>
        public static object CallLuaFuncArgs(string funcName, params object[] args)
        {
            return CallLuaFunc(funcName, args);
        }
    }
}
