/*
 * Keeps the client's settings as public static fields with built-in defaults. InitFromIni opens
 * the ini, copies each [Client] key onto the field of that exact name through SetStaticField,
 * hands the same open parser to sdk.SDKManager.Init, and only then closes it and sets bInited. A
 * value that cannot be converted throws out of InitFromIni.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The client's settings, read from StreamingAssets/ClientDefine.ini by InitFromIni ([Client] section, one key per field),
/// which hands the file's [SDK] section on to sdk.SDKManager.Init.
/// </summary>
public class ClientDefine
{
    public const string INI_FILE = "ClientDefine.ini";

    /// <summary>
    /// Set only at the very end of InitFromIni, so it stays false if reading the file or converting
    /// a value throws.
    /// </summary>
    public static bool bInited = false;
    /// <summary>
    /// A property, not a field, so SetStaticField never finds it and the ini cannot change it; it
    /// always reports Application.platform.
    /// </summary>
    public static RuntimePlatform PLAT_FORM_TYPE { get { return Application.platform; } }
    public static string LOCAL_PROGRAM_VERSION = "1.0.0";
    public static string LOCAL_SOURCE_VERSION = "0";
    public static string VERSION_SERVER_IP = "";
    public static string LOGIN_SERVER_IP = "";
    public static int LOGIN_SERVER_PORT = 0;
    public static int GAME_IN_DEVELOPING = 0;
    public static bool THIRD_PARTY_SDK = false;
    public static bool LUA_MODULE = true;
    public static string LUA_ENTRY = "main";
    /// <summary>
    /// A dictionary is neither primitive nor string, so the ini cannot fill it.
    /// </summary>
    public static Dictionary<uint, uint> heroSoundDic = new Dictionary<uint, uint>();
    public static string EditorAuthor = "";
    public static string PRE_NAME = "";
    public static string SUF_NAME = "";
    public static uint PLATFORM_FLAG = 0;
    public static bool isGreenPackage = false;
    public static string sTestID = "";
    public static string sTestPassword = "";
    public static bool bEnableLog = true;
    public static int _OpenGuideFlag = 0;
    public static int _ShowGuideSwitch = 0;
    public static int _OpenVipPay = 0;
    public static int _OpenNotice = 0;
    public static bool _DoNotCheckVersion = false;
    public static int _LoginType = 0;

    public static void InitFromIni()
    {
        QuanoRia_INIParser ini = new QuanoRia_INIParser();
        ini.Open(Application.streamingAssetsPath + "/" + INI_FILE);
        // On a null section every field keeps its default, and the SDK is still initialised.
        Dictionary<string, string> values = ini.GetOneSection("Client");
        if (values != null)
            foreach (KeyValuePair<string, string> kv in values)
                SetStaticField(typeof(ClientDefine), kv.Key, kv.Value);
        sdk.SDKManager.Init(ini);
        ini.Close();
        bInited = true;
    }

    /// <summary>Sets the public static field of that name to a settings value ("1" or "true" for a bool); other names are skipped.</summary>
    public static void SetStaticField(System.Type owner, string name, string value)
    {
        System.Reflection.FieldInfo field = owner.GetField(name, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
        // IsLiteral excludes the const INI_FILE; the primitive-or-string test excludes enums,
        // structs and collections. Names match exactly and case-sensitively.
        if (field == null || field.IsLiteral || !(field.FieldType.IsPrimitive || field.FieldType == typeof(string)))
            return;
        // Bools accept "1" or "true" in any case; any other text, "0" and "yes" included, gives
        // false rather than an error.
        if (field.FieldType == typeof(bool))
            field.SetValue(null, value == "1" || value.ToLowerInvariant() == "true");
        else
            field.SetValue(null, System.Convert.ChangeType(value, field.FieldType, CultureInfo.InvariantCulture));
    }
}
