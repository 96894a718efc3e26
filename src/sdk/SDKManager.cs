using System.Collections;
using System.Xml;
using UnityEngine;
using UI.Controller;
using Utils;

namespace sdk
{
    /// <summary>
    /// The bridge to the platform SDK (sign-in, payment, toolbar) and the keeper of the servers' URLs: Init reads the [SDK]
    /// settings, LoadUrlXml the URL list (url_paths, under StreamingAssets), whose relative paths are on the version server.
    /// </summary>
    public partial class SDKManager : Singleton<SDKManager>
    {
        public delegate void delegateLoadComplete(bool bSuccess, int code);
        public delegateLoadComplete loadCallback;

        public static bool bInited = false;
        public static bool bUpdateServreTimedOut = false;
        public static bool bLoadSDKManagerSuccess = false;
        public static bool bAppStore = false;
        public static int Q_ID = 0;
        public static int S_QID = 0;
        public static string CurSDK = "";
        public static string APKName = "";
        public static string url_paths = "UrlConfig.xml";
        public static string LuaHotScriptURL = "";
        public static string VersionXMLUrl = "";
        /// <summary>The download servers' base URLs; the asset paths and the preload read them.</summary>
        public static string VersionDownloadUrl = "";
        public static string CacheDownloadUrl = "";
        public static string PackageDownloadUrl = "";
        public static string PackageDownloadWeb = "";
        public static int LoginPort = 0;
        public static string LoginUrl = "";
        public static string AutoLoginUrl = "";
        public static string FastLoginURL = "";
        public static string SaveLastLoginServerURL = "";
        public static string AccountLoginURL = "";
        public static string AccountRegistURL = "";
        public static string AccountBindURL = "";
        public static string ResetPasswordURL = "";
        public static string VerificationCodeURL = "";
        public static string ShareWebURL = "";
        public static string SharePicURL = "";
        public static string PlatformPayUrlForLua = "";
        public static string FriendGroupInviteURL = "";
        public static string PlatformPayUrl = "";
        public static string NoticeUrl = "";
        public static string BaiduTokenUrl = "";
        public static string PayConfigUrl = "";
        public static string AudioUpUrl = "";
        public static string AudioSaveUrl = "";
        public static string ServerListUrl = "";
        public static string PayCallbackUrl = "";
        public static string NoticeStrUrl = "";
        public static bool _toolSDKInited = false;
        public static bool _commonSDKInited = false;

        /// <summary>The platform SDK, once it is initialised.</summary>
        public PlatformSDK CommonSDKInterface { get { return _commonSDKInited ? PlatformSDK.Instance : null; } }

        /// <summary>Reads the [SDK] section of the settings, one key per static field.</summary>
        public static void Init(QuanoRia_INIParser ini)
        {
            System.Collections.Generic.Dictionary<string, string> values = ini.GetOneSection("SDK");
            if (values != null)
                foreach (var kv in values)
                    ClientDefine.SetStaticField(typeof(SDKManager), kv.Key, kv.Value);
            bInited = true;
        }

        public void init()
        {
            initCommonSDK();
            initToolSDK();
            GetConfig();
            LoadUrlXml();
        }

        public void initCommonSDK()
        {
            PlatformSDK.Instance.Init(delegate (bool ok) { _commonSDKInited = ok; });
        }

        public void initToolSDK()
        {
            _toolSDKInited = _commonSDKInited;
        }

        /// <summary>The channel the platform SDK runs, unless the settings name one.</summary>
        public void GetConfig()
        {
            if (string.IsNullOrEmpty(CurSDK))
                CurSDK = PlatformSDK.Instance.ChannelName();
        }

        /// <summary>Fills the URL fields from the URL list; loadCallback hears whether that worked.</summary>
        public void LoadUrlXml()
        {
            string path = Application.streamingAssetsPath + "/" + url_paths;
            bLoadSDKManagerSuccess = System.IO.File.Exists(path);
            if (bLoadSDKManagerSuccess)
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                foreach (XmlElement url in doc.DocumentElement.GetElementsByTagName("url"))
                {
                    string value = url.GetAttribute("path");
                    ClientDefine.SetStaticField(typeof(SDKManager), url.GetAttribute("name"), value.StartsWith("http") ? value : ClientDefine.VERSION_SERVER_IP + value);
                }
                RequestTaiJiDunLoginIpPort();
            }
            else
            {
                LogSys.LogError("SDKManager: no URL list " + path);
            }
            if (loadCallback != null)
                loadCallback(bLoadSDKManagerSuccess, bLoadSDKManagerSuccess ? 0 : -1);
        }

        public void Pay(string productId, Hashtable args)
        {
            PlatformSDK.PayResult result = PlatformSDK.Instance.Pay(productId, args);
            LogSys.Log("SDKManager: pay " + productId + " " + result);
            UIManager.CallLuaFuncParam("SDKManager:OnPayResult", productId, (int)result);
        }

        public void funcIconClick(string func)
        {
            if (!PlatformSDK.Instance.CallFunction(func))
                LogSys.Log("SDKManager: " + func + " needs a signed-in user");
        }

        public void sendDeviceUniqueIdentifier()
        {
            StartCoroutine(send2LocalStatisticServerUDID(PlatformSDK.Instance.DeviceId()));
        }

        public void sendNewbieguideDeviceUniqueIdentifier(string step)
        {
            StartCoroutine(send2LocalStatisticServerUDID(PlatformSDK.Instance.DeviceId() + "&guide=" + step));
        }

        public IEnumerator send2LocalStatisticServerUDID(object udid)
        {
            return Scene.StartUpScene.HttpRequest(ClientDefine.VERSION_SERVER_IP + "statistic?udid=" + udid, null, null);
        }

        public static bool isAppStoreVersion()
        {
            return bAppStore;
        }

        /// <summary>With a third-party SDK the version check waits until that SDK has started.</summary>
        public static bool needWaitForSDKInitComplete_ToCheckVersion()
        {
            return ClientDefine.THIRD_PARTY_SDK && !_commonSDKInited;
        }

        public static void ToCheckVersion()
        {
            Scene.StartUpScene scene = Object.FindObjectOfType<Scene.StartUpScene>();
            if (scene != null)
                scene.RestartVersionUpdate();
        }

        /// <summary>The game's own payment, rather than the channel's.</summary>
        public static bool IsOfficialPay()
        {
            return !ClientDefine.THIRD_PARTY_SDK;
        }

        /// <summary>The login server sits behind no TaiJiDun shield service here.</summary>
        public static bool IsTaiJiDunLoginServer()
        {
            return false;
        }

        /// <summary>Without the shield service the login server is the one the settings name.</summary>
        public static void RequestTaiJiDunLoginIpPort()
        {
            LoginUrl = ClientDefine.LOGIN_SERVER_IP;
            LoginPort = ClientDefine.LOGIN_SERVER_PORT;
        }

        public static string GetSaveUrl(string fileName)
        {
            return AudioSaveUrl + fileName;
        }
    }
}
