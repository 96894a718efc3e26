using System;
using System.IO;
using SLua;
using UnityEngine;

namespace sluaAux
{
    /// <summary>
    /// Owns the Lua server: startLua creates the state with every binder list registered, lets
    /// `require` find modules under Application.dataPath/luaScripts and runs the entry script named
    /// by ClientDefine.LUA_ENTRY. Skill files are loaded from the same folder as modules.
    /// </summary>
    [CustomSingletonLuaClass]
    public class luaSvrManager : Utils.Singleton<luaSvrManager>
    {
        public LuaSvr luaSvr;

        static string luaScriptsPath
        {
            get { return Application.dataPath + "/luaScripts"; }
        }

        /// <summary>Starts Lua once; later calls keep the running state.</summary>
        public void startLua()
        {
            if (luaSvr != null)
            {
                return;
            }
            luaSvr = new LuaSvr();
            ((LuaTable)luaSvr.luaState["package"])["path"] = luaScriptsPath + "/?.lua;" + luaScriptsPath + "/?/init.lua";
            luaSvr.luaState.getFunction("require").call(ClientDefine.LUA_ENTRY);
        }

        /// <summary>
        /// Runs a script file (a path under luaScripts) and keeps what it returns as the module
        /// moduleName, or the file's name without extension when moduleName is empty. False when the
        /// file is missing or fails.
        /// </summary>
        public bool loadSkillLuaFile(string fileName, string moduleName)
        {
            string path = luaScriptsPath + "/" + fileName;
            if (!File.Exists(path))
            {
                return false;
            }
            if (string.IsNullOrEmpty(moduleName))
            {
                moduleName = Path.GetFileNameWithoutExtension(fileName);
            }
            try
            {
                object module = luaSvr.luaState.doFile(path);
                ((LuaTable)luaSvr.luaState["package.loaded"])[moduleName] = module ?? true;
                return true;
            }
            catch (Exception e)
            {
                Debug.LogError(e.Message);
                return false;
            }
        }

        /// <summary>The table a loaded module (skill file or required script) returned, or null.</summary>
        public LuaTable getLuaModuleData(string moduleName)
        {
            return ((LuaTable)luaSvr.luaState["package.loaded"])[moduleName] as LuaTable;
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            if (luaSvr != null)
            {
                luaSvr.luaState.Dispose();
            }
        }
    }
}
