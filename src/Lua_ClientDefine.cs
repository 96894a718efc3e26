/*
 * Exposes the static settings of ClientDefine to Lua scripts through SLua, as one static method
 * and a set of readable and mostly writable fields. Each field gets a getter and a setter
 * callback, and reg adds them all to the Lua type table named "ClientDefine". A getter returns two
 * values to Lua: a leading true and the field's current value. A setter reads its new value from
 * stack slot 2, writes the static field and returns only true. Any exception becomes a Lua error
 * through error(l, e), so no C# exception crosses into the Lua runtime.
 */
using System;
using System.Collections.Generic;

using LuaInterface;
using SLua;

/// <summary>
/// Every member is static and holds no state of its own, so each call reads or writes ClientDefine
/// directly, and a value set from Lua is what C# code sees on its next read.
/// </summary>
public class Lua_ClientDefine : LuaObject {
    /// <summary>
    /// The attribute marks the method as a callback that native Lua code may invoke, which is why
    /// each callback takes only the raw state pointer and returns a count of pushed values.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int InitFromIni_s(IntPtr l) {
        try {
            // An exception thrown while initialising is caught below, so Lua sees an error instead
            // of the leading true.
            ClientDefine.InitFromIni();
            // The leading true is the success flag that each callback pushes before any value; the
            // catch path returns through error instead, so Lua can tell the two outcomes apart.
            pushValue(l, true);
            return 1;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// Getters all follow this shape: push true, push the value, return 2, matching the two values
    /// pushed.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int get_bInited(IntPtr l) {
        try {
            pushValue(l, true);
            pushValue(l, ClientDefine.bInited);
            // The return count must match the number of pushed values; returning 1 here would hand
            // Lua only the flag and drop the field value.
            return 2;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// Setters all follow this shape: convert stack slot 2 to the field's type, assign, push true,
    /// return 1. Slot 1 is not read.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int set_bInited(IntPtr l) {
        try {
            bool v;
            // If the Lua value cannot be converted to bool and the conversion throws, the field
            // keeps its old value and the catch returns an error.
            checkType(l, 2, out v);
            ClientDefine.bInited = v;
            pushValue(l, true);
            return 1;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int get_PLAT_FORM_TYPE(IntPtr l) {
        try {
            pushValue(l, true);
            // The value is cast to int before it is pushed, so Lua receives a plain number, not
            // the field's own type.
            pushValue(l, (int)ClientDefine.PLAT_FORM_TYPE);
            return 2;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int get_LOCAL_PROGRAM_VERSION(IntPtr l) {
        try {
            pushValue(l, true);
            pushValue(l, ClientDefine.LOCAL_PROGRAM_VERSION);
            return 2;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int set_LOCAL_PROGRAM_VERSION(IntPtr l) {
        try {
            string v;
            checkType(l, 2, out v);
            ClientDefine.LOCAL_PROGRAM_VERSION = v;
            pushValue(l, true);
            return 1;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int get_LOCAL_SOURCE_VERSION(IntPtr l) {
        try {
            pushValue(l, true);
            pushValue(l, ClientDefine.LOCAL_SOURCE_VERSION);
            return 2;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int set_LOCAL_SOURCE_VERSION(IntPtr l) {
        try {
            string v;
            checkType(l, 2, out v);
            ClientDefine.LOCAL_SOURCE_VERSION = v;
            pushValue(l, true);
            return 1;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int get_VERSION_SERVER_IP(IntPtr l) {
        try {
            pushValue(l, true);
            pushValue(l, ClientDefine.VERSION_SERVER_IP);
            return 2;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int set_VERSION_SERVER_IP(IntPtr l) {
        try {
            string v;
            checkType(l, 2, out v);
            ClientDefine.VERSION_SERVER_IP = v;
            pushValue(l, true);
            return 1;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int get_LOGIN_SERVER_IP(IntPtr l) {
        try {
            pushValue(l, true);
            pushValue(l, ClientDefine.LOGIN_SERVER_IP);
            return 2;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int set_LOGIN_SERVER_IP(IntPtr l) {
        try {
            string v;
            checkType(l, 2, out v);
            ClientDefine.LOGIN_SERVER_IP = v;
            pushValue(l, true);
            return 1;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int get_LOGIN_SERVER_PORT(IntPtr l) {
        try {
            pushValue(l, true);
            pushValue(l, ClientDefine.LOGIN_SERVER_PORT);
            return 2;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int set_LOGIN_SERVER_PORT(IntPtr l) {
        try {
            int v;
            // A Lua number with a fraction goes through the same int conversion; whatever it
            // yields or throws decides the stored value or the error.
            checkType(l, 2, out v);
            ClientDefine.LOGIN_SERVER_PORT = v;
            pushValue(l, true);
            return 1;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int get_GAME_IN_DEVELOPING(IntPtr l) {
        try {
            pushValue(l, true);
            pushValue(l, ClientDefine.GAME_IN_DEVELOPING);
            return 2;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int set_GAME_IN_DEVELOPING(IntPtr l) {
        try {
            int v;
            checkType(l, 2, out v);
            ClientDefine.GAME_IN_DEVELOPING = v;
            pushValue(l, true);
            return 1;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int get_THIRD_PARTY_SDK(IntPtr l) {
        try {
            pushValue(l, true);
            pushValue(l, ClientDefine.THIRD_PARTY_SDK);
            return 2;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int set_THIRD_PARTY_SDK(IntPtr l) {
        try {
            bool v;
            checkType(l, 2, out v);
            ClientDefine.THIRD_PARTY_SDK = v;
            pushValue(l, true);
            return 1;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int get_LUA_MODULE(IntPtr l) {
        try {
            pushValue(l, true);
            pushValue(l, ClientDefine.LUA_MODULE);
            return 2;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int set_LUA_MODULE(IntPtr l) {
        try {
            bool v;
            checkType(l, 2, out v);
            ClientDefine.LUA_MODULE = v;
            pushValue(l, true);
            return 1;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int get_heroSoundDic(IntPtr l) {
        try {
            pushValue(l, true);
            pushValue(l, ClientDefine.heroSoundDic);
            return 2;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int set_heroSoundDic(IntPtr l) {
        try {
            // Keys and values are uint, so Lua numbers must fit that type for the conversion to
            // succeed.
            Dictionary<uint,uint> v;
            checkType(l, 2, out v);
            ClientDefine.heroSoundDic = v;
            pushValue(l, true);
            return 1;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int get_EditorAuthor(IntPtr l) {
        try {
            pushValue(l, true);
            pushValue(l, ClientDefine.EditorAuthor);
            return 2;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int set_EditorAuthor(IntPtr l) {
        try {
            string v;
            checkType(l, 2, out v);
            ClientDefine.EditorAuthor = v;
            pushValue(l, true);
            return 1;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int get_PRE_NAME(IntPtr l) {
        try {
            pushValue(l, true);
            pushValue(l, ClientDefine.PRE_NAME);
            return 2;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int set_PRE_NAME(IntPtr l) {
        try {
            string v;
            checkType(l, 2, out v);
            ClientDefine.PRE_NAME = v;
            pushValue(l, true);
            return 1;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int get_SUF_NAME(IntPtr l) {
        try {
            pushValue(l, true);
            pushValue(l, ClientDefine.SUF_NAME);
            return 2;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int set_SUF_NAME(IntPtr l) {
        try {
            string v;
            checkType(l, 2, out v);
            ClientDefine.SUF_NAME = v;
            pushValue(l, true);
            return 1;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int get_PLATFORM_FLAG(IntPtr l) {
        try {
            pushValue(l, true);
            pushValue(l, ClientDefine.PLATFORM_FLAG);
            return 2;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int set_PLATFORM_FLAG(IntPtr l) {
        try {
            uint v;
            checkType(l, 2, out v);
            ClientDefine.PLATFORM_FLAG = v;
            pushValue(l, true);
            return 1;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int get_isGreenPackage(IntPtr l) {
        try {
            pushValue(l, true);
            pushValue(l, ClientDefine.isGreenPackage);
            return 2;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int set_isGreenPackage(IntPtr l) {
        try {
            bool v;
            checkType(l, 2, out v);
            ClientDefine.isGreenPackage = v;
            pushValue(l, true);
            return 1;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int get_sTestID(IntPtr l) {
        try {
            pushValue(l, true);
            pushValue(l, ClientDefine.sTestID);
            return 2;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int set_sTestID(IntPtr l) {
        try {
            string v;
            checkType(l, 2, out v);
            ClientDefine.sTestID = v;
            pushValue(l, true);
            return 1;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int get_sTestPassword(IntPtr l) {
        try {
            pushValue(l, true);
            pushValue(l, ClientDefine.sTestPassword);
            return 2;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int set_sTestPassword(IntPtr l) {
        try {
            string v;
            checkType(l, 2, out v);
            ClientDefine.sTestPassword = v;
            pushValue(l, true);
            return 1;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int get_bEnableLog(IntPtr l) {
        try {
            pushValue(l, true);
            pushValue(l, ClientDefine.bEnableLog);
            return 2;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int set_bEnableLog(IntPtr l) {
        try {
            bool v;
            checkType(l, 2, out v);
            ClientDefine.bEnableLog = v;
            pushValue(l, true);
            return 1;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int get__OpenGuideFlag(IntPtr l) {
        try {
            pushValue(l, true);
            pushValue(l, ClientDefine._OpenGuideFlag);
            return 2;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int set__OpenGuideFlag(IntPtr l) {
        try {
            int v;
            checkType(l, 2, out v);
            ClientDefine._OpenGuideFlag = v;
            pushValue(l, true);
            return 1;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int get__ShowGuideSwitch(IntPtr l) {
        try {
            pushValue(l, true);
            pushValue(l, ClientDefine._ShowGuideSwitch);
            return 2;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int set__ShowGuideSwitch(IntPtr l) {
        try {
            int v;
            checkType(l, 2, out v);
            ClientDefine._ShowGuideSwitch = v;
            pushValue(l, true);
            return 1;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int get__OpenVipPay(IntPtr l) {
        try {
            pushValue(l, true);
            pushValue(l, ClientDefine._OpenVipPay);
            return 2;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int set__OpenVipPay(IntPtr l) {
        try {
            int v;
            checkType(l, 2, out v);
            ClientDefine._OpenVipPay = v;
            pushValue(l, true);
            return 1;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int get__OpenNotice(IntPtr l) {
        try {
            pushValue(l, true);
            pushValue(l, ClientDefine._OpenNotice);
            return 2;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int set__OpenNotice(IntPtr l) {
        try {
            int v;
            checkType(l, 2, out v);
            ClientDefine._OpenNotice = v;
            pushValue(l, true);
            return 1;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int get__DoNotCheckVersion(IntPtr l) {
        try {
            pushValue(l, true);
            pushValue(l, ClientDefine._DoNotCheckVersion);
            return 2;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int set__DoNotCheckVersion(IntPtr l) {
        try {
            bool v;
            checkType(l, 2, out v);
            ClientDefine._DoNotCheckVersion = v;
            pushValue(l, true);
            return 1;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int get__LoginType(IntPtr l) {
        try {
            pushValue(l, true);
            pushValue(l, ClientDefine._LoginType);
            return 2;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int set__LoginType(IntPtr l) {
        try {
            int v;
            checkType(l, 2, out v);
            ClientDefine._LoginType = v;
            pushValue(l, true);
            return 1;
        } catch (System.Exception e) {
            return error(l, e);
        }
    }
	/// <summary>
	/// Builds the Lua-side ClientDefine table. getTypeTable must run first and createTypeMetatable
	/// last, with every member added between them.
	/// </summary>
	static public void reg(IntPtr l) {
		// Opens the table under the name "ClientDefine", which is the name Lua code uses to reach
		// these members.
		getTypeTable(l, "ClientDefine");
		// Registers the static method with no separate getter or setter.
		addMember(l, InitFromIni_s);
		// Each property entry pairs a Lua name with its getter and setter; the trailing false
		// registers it as a non-instance (static) member.
		addMember(l, "bInited", get_bInited, set_bInited, false);
		// Passing null as the setter leaves this name with no setter, so PLAT_FORM_TYPE can only
		// be read from Lua.
		addMember(l, "PLAT_FORM_TYPE", get_PLAT_FORM_TYPE, null, false);
		// Each name string must match its getter and setter pair; a mismatch would make Lua reads
		// and writes reach the wrong static field.
		addMember(l, "LOCAL_PROGRAM_VERSION", get_LOCAL_PROGRAM_VERSION, set_LOCAL_PROGRAM_VERSION, false);
		addMember(l, "LOCAL_SOURCE_VERSION", get_LOCAL_SOURCE_VERSION, set_LOCAL_SOURCE_VERSION, false);
		addMember(l, "VERSION_SERVER_IP", get_VERSION_SERVER_IP, set_VERSION_SERVER_IP, false);
		addMember(l, "LOGIN_SERVER_IP", get_LOGIN_SERVER_IP, set_LOGIN_SERVER_IP, false);
		addMember(l, "LOGIN_SERVER_PORT", get_LOGIN_SERVER_PORT, set_LOGIN_SERVER_PORT, false);
		addMember(l, "GAME_IN_DEVELOPING", get_GAME_IN_DEVELOPING, set_GAME_IN_DEVELOPING, false);
		addMember(l, "THIRD_PARTY_SDK", get_THIRD_PARTY_SDK, set_THIRD_PARTY_SDK, false);
		addMember(l, "LUA_MODULE", get_LUA_MODULE, set_LUA_MODULE, false);
		// The dictionary member is registered like the scalar ones; it differs only in that reads
		// hand Lua a reference to one shared object.
		addMember(l, "heroSoundDic", get_heroSoundDic, set_heroSoundDic, false);
		addMember(l, "EditorAuthor", get_EditorAuthor, set_EditorAuthor, false);
		addMember(l, "PRE_NAME", get_PRE_NAME, set_PRE_NAME, false);
		addMember(l, "SUF_NAME", get_SUF_NAME, set_SUF_NAME, false);
		addMember(l, "PLATFORM_FLAG", get_PLATFORM_FLAG, set_PLATFORM_FLAG, false);
		addMember(l, "isGreenPackage", get_isGreenPackage, set_isGreenPackage, false);
		// The two test-account strings are registered with both a getter and a setter like the
		// others, so Lua can read and replace them.
		addMember(l, "sTestID", get_sTestID, set_sTestID, false);
		addMember(l, "sTestPassword", get_sTestPassword, set_sTestPassword, false);
		addMember(l, "bEnableLog", get_bEnableLog, set_bEnableLog, false);
		// The underscore-prefixed Lua names here match the C# field names one to one, so a Lua
		// script writes them exactly as spelled below.
		addMember(l, "_OpenGuideFlag", get__OpenGuideFlag, set__OpenGuideFlag, false);
		addMember(l, "_ShowGuideSwitch", get__ShowGuideSwitch, set__ShowGuideSwitch, false);
		addMember(l, "_OpenVipPay", get__OpenVipPay, set__OpenVipPay, false);
		addMember(l, "_OpenNotice", get__OpenNotice, set__OpenNotice, false);
		addMember(l, "_DoNotCheckVersion", get__DoNotCheckVersion, set__DoNotCheckVersion, false);
		// Last member added; any new field must be added before createTypeMetatable closes the
		// table.
		addMember(l, "_LoginType", get__LoginType, set__LoginType, false);
		// Finishes the type table as the binding for ClientDefine, with UnityEngine.MonoBehaviour
		// given as its base type for member lookup.
		createTypeMetatable(l, null, typeof(ClientDefine),typeof(UnityEngine.MonoBehaviour));
	}
}
