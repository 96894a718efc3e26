/*
 * Exposes the ConfigDataMgr configuration manager to Lua through SLua bindings. reg builds the Lua
 * type table with lifecycle and query functions, four read-only config properties and a
 * constructor, then attaches Utils.Singleton<ConfigDataMgr> as the base type. Every binding except
 * the constructor ignores any receiver passed from Lua. Instead it works on the shared instance
 * from Utils.Singleton<ConfigDataMgr>.getInstance(), so all Lua callers see one state. Each call
 * pushes true first and returns the count of pushed values including that flag, and any exception
 * is handed to error instead.
 */
using System;

public class Lua_ConfigDataMgr : SLua.LuaObject
{
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            // Creates a separate ConfigDataMgr rather than fetching the singleton, so the object
            // Lua gets here is not the one the other bindings operate on; the 2 counts the success
            // flag plus the new object.
            ConfigDataMgr self = new ConfigDataMgr();
            pushValue(l, true);
            pushValue(l, self);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int ClearAll_s(IntPtr l)
    {
        try
        {
            // Fetches the shared instance; every binding below repeats this, so no Lua-side object
            // is consulted.
            ConfigDataMgr self = Utils.Singleton<ConfigDataMgr>.getInstance();
            self.ClearAll();
            // Methods without a return value push only the success flag, hence a count of 1.
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int initialize_s(IntPtr l)
    {
        try
        {
            ConfigDataMgr self = Utils.Singleton<ConfigDataMgr>.getInstance();
            self.initialize();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int DestroyInstance_s(IntPtr l)
    {
        try
        {
            ConfigDataMgr self = Utils.Singleton<ConfigDataMgr>.getInstance();
            // DestroyInstance is called on the instance just obtained, and any later binding call
            // goes through getInstance again.
            self.DestroyInstance();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int ReloadConfigData_s(IntPtr l)
    {
        try
        {
            ConfigDataMgr self = Utils.Singleton<ConfigDataMgr>.getInstance();
            self.ReloadConfigData();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int IsAllConfigLoaded_s(IntPtr l)
    {
        try
        {
            ConfigDataMgr self = Utils.Singleton<ConfigDataMgr>.getInstance();
            bool ret = self.IsAllConfigLoaded();
            // The flag is pushed before the result, so Lua receives both values and the function
            // returns 2.
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    //return 0 - 1
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int GetConfigLoadProcess_s(IntPtr l)
    {
        try
        {
            ConfigDataMgr self = Utils.Singleton<ConfigDataMgr>.getInstance();
            // The progress value is passed to Lua unchanged; nothing here clamps it.
            float ret = self.GetConfigLoadProcess();
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int GetData_s(IntPtr l)
    {
        try
        {
            ConfigDataMgr self = Utils.Singleton<ConfigDataMgr>.getInstance();
            ConfigDataType cdt;
            // The enum is read from stack slot 2, and slot 1 is not read at all.
            checkEnum<ConfigDataType>(l, 2, out cdt);
            ConfigDataCommon ret = self.GetData(cdt);
            pushValue(l, true);
            // The cast selects the object overload of pushValue rather than a type-specific one.
            pushValue(l, (object)ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_HeroCfg(IntPtr l)
    {
        try
        {
            // The property is read from the singleton on every access, so this getter keeps no
            // copy on the Lua side.
            ConfigDataMgr self = Utils.Singleton<ConfigDataMgr>.getInstance();
            pushValue(l, true);
            pushValue(l, (object)self.HeroCfg);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_ElementCfg(IntPtr l)
    {
        try
        {
            ConfigDataMgr self = Utils.Singleton<ConfigDataMgr>.getInstance();
            pushValue(l, true);
            pushValue(l, (object)self.ElementCfg);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_SkillCfg(IntPtr l)
    {
        try
        {
            ConfigDataMgr self = Utils.Singleton<ConfigDataMgr>.getInstance();
            pushValue(l, true);
            pushValue(l, (object)self.SkillCfg);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_MagicCfg(IntPtr l)
    {
        try
        {
            ConfigDataMgr self = Utils.Singleton<ConfigDataMgr>.getInstance();
            pushValue(l, true);
            pushValue(l, (object)self.MagicCfg);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    public static void reg(IntPtr l)
    {
        // getTypeTable opens the table named ConfigDataMgr, and the following addMember calls fill
        // it.
        getTypeTable(l, "ConfigDataMgr");
        // Functions are registered by delegate alone, without an explicit name as the properties
        // below have.
        addMember(l, new LuaInterface.LuaCSFunction(ClearAll_s));
        addMember(l, new LuaInterface.LuaCSFunction(initialize_s));
        addMember(l, new LuaInterface.LuaCSFunction(DestroyInstance_s));
        addMember(l, new LuaInterface.LuaCSFunction(ReloadConfigData_s));
        addMember(l, new LuaInterface.LuaCSFunction(IsAllConfigLoaded_s));
        addMember(l, new LuaInterface.LuaCSFunction(GetConfigLoadProcess_s));
        addMember(l, new LuaInterface.LuaCSFunction(GetData_s));
        // Each property gets a getter and a null setter, so Lua can read it but not assign it.
        addMember(l, "HeroCfg", new LuaInterface.LuaCSFunction(get_HeroCfg), null, false);
        addMember(l, "ElementCfg", new LuaInterface.LuaCSFunction(get_ElementCfg), null, false);
        addMember(l, "SkillCfg", new LuaInterface.LuaCSFunction(get_SkillCfg), null, false);
        addMember(l, "MagicCfg", new LuaInterface.LuaCSFunction(get_MagicCfg), null, false);
        // Finishes the type with constructor as the target when Lua constructs it, and
        // Utils.Singleton<ConfigDataMgr> as the base type.
        createTypeMetatable(l, new LuaInterface.LuaCSFunction(constructor), typeof(ConfigDataMgr), typeof(Utils.Singleton<ConfigDataMgr>));
    }
}
