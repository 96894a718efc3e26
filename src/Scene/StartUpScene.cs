using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using UnityEngine;
using UnityEngine.Networking;
using EventManager;
using network.protobuf;
using sdk;
using UI.Controller;
using Utils;
using asset;

namespace Scene
{
    /// <summary>
    /// The startup scene's behaviour: the start-up sequence (settings, SDK, version check against the version server,
    /// unpack and assets, configs, Lua); also the notices, HTTP messages, socket events, cameras and the iOS purchase
    /// order records (kept until the pay server has confirmed them; they never grant a purchase).
    /// </summary>
    public class StartUpScene : BaseScene
    {
        public delegate void FileCheckCallback(bool bExist, string path);

        private const string IOSPAY_ORDERS_KEY = "IOSPayOrders";

        public static Camera _sceneCamera;
        public static Camera _uiCamera;
        public static Transform _tfSceneCamera;
        public static Transform _tfUICamera;
        public static string bindString = "";
        public static Dictionary<string, string> _dicIOSPayOrderNum = new Dictionary<string, string>();
        public static Dictionary<string, string> _dicIOSPayProductID = new Dictionary<string, string>();
        public string _tmpLoginUrl = "";

        private string _versionXml;
        private bool _bVersionCheckShow = false;

        public void Start()
        {
            StartUp();
        }

        public void Update()
        {
        }

        public void StartUp()
        {
            DontDestroyOnLoad(gameObject);
            GameObject singleton = GameObject.Find("Singleton");
            if (singleton != null)
                DontDestroyOnLoad(singleton);
            ClientDefine.InitFromIni();
            LogSys.Log("StartUp: version " + ClientDefine.LOCAL_PROGRAM_VERSION);
            if (GetComponent<HomeKey>() == null)
                gameObject.AddComponent<HomeKey>();
            InitCameras();
            GameSceneManager sceneManager = Singleton<GameSceneManager>.getInstance();
            sceneManager.CurSceneObject = gameObject;
            sceneManager.SceneMono = this;
            GameSceneManager.sCurSenceName = name;

            Singleton<SDKManager>.getInstance().init();
            IOSPay_GetLostOrder();
            StartCoroutine(CheckVersionWhenSDKReady());
        }

        private IEnumerator CheckVersionWhenSDKReady()
        {
            while (SDKManager.needWaitForSDKInitComplete_ToCheckVersion())
                yield return null;
            SDKManager.ToCheckVersion();
        }

        /// <summary>The UI root (UI camera, scene camera scale) and the startup scene's camera.</summary>
        private void InitCameras()
        {
            GameObject uiRoot = new GameObject("UIRoot");
            DontDestroyOnLoad(uiRoot);
            GameSceneManager.uiCameraObj = new GameObject("UICamera", typeof(Camera));
            GameSceneManager.uiCameraObj.transform.SetParent(uiRoot.transform, false);
            new GameObject("SceneCameraScale").transform.SetParent(uiRoot.transform, false);
            _uiCamera = GameSceneManager.uiCameraObj.GetComponent<Camera>();
            _tfUICamera = _uiCamera.transform;
            GameSceneManager.sceneCameraObj = new GameObject("SceneCamera", typeof(Camera));
            GameSceneManager.sceneCameraObj.transform.SetParent(transform, false);
            _sceneCamera = GameSceneManager.sceneCameraObj.GetComponent<Camera>();
            _tfSceneCamera = _sceneCamera.transform;
        }

        /// <summary>Whether the version update window is up (a new package waits to be installed).</summary>
        public bool VersionCheckIsShow()
        {
            return _bVersionCheckShow;
        }

        public void RestartVersionUpdate()
        {
            _bVersionCheckShow = false;
            StartCoroutine(GetVersionXml());
        }

        /// <summary>Fetches the version XML from the version server and checks it; an unreachable server is noted and the start goes on.</summary>
        public IEnumerator GetVersionXml()
        {
            if (!ClientDefine._DoNotCheckVersion)
            {
                bool ok = false;
                yield return HttpRequest(SDKManager.VersionXMLUrl, null, delegate (bool success, string text, int code) { ok = success && text.Length > 0; _versionXml = text; });
                SDKManager.bUpdateServreTimedOut = !ok;
                if (ok)
                {
                    CheckIsNeedUpdate();
                    yield break;
                }
                LogSys.LogWarning("StartUp: version server unreachable: " + SDKManager.VersionXMLUrl);
            }
            yield return StartCoroutine(AfterVersionCheck());
        }

        /// <summary>
        /// Compares the server's versions (&lt;version program="..." source="..."/&gt;) with the local ones: a newer program
        /// needs a new package (its download page opens and the start stops there); otherwise the start goes on.
        /// </summary>
        public void CheckIsNeedUpdate()
        {
            if (string.IsNullOrEmpty(_versionXml))
            {
                RestartVersionUpdate();
                return;
            }
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(_versionXml);
            string program = doc.DocumentElement.GetAttribute("program");
            string source = doc.DocumentElement.GetAttribute("source");
            if (new Version(program) > new Version(ClientDefine.LOCAL_PROGRAM_VERSION))
            {
                LogSys.Log("StartUp: new package " + program);
                _bVersionCheckShow = true;
                Application.OpenURL(SDKManager.PackageDownloadUrl + program);
                return;
            }
            if (string.CompareOrdinal(source, ClientDefine.LOCAL_SOURCE_VERSION) != 0)
                LogSys.Log("StartUp: resources " + ClientDefine.LOCAL_SOURCE_VERSION + " -> " + source);
            StartCoroutine(AfterVersionCheck());
        }

        /// <summary>The rest of the start: the first-start unpack and the assets, the configs, then Lua.</summary>
        private IEnumerator AfterVersionCheck()
        {
            yield return InitAssets();
            Singleton<ConfigDataMgr>.getInstance().initialize();
            Singleton<sluaAux.luaSvrManager>.getInstance().startLua();
            LogSys.Log("StartUp: done");
        }

        // First start: copy the StreamingAssets bundles into the cache (later starts find them unpacked); then set up the asset manager.
        IEnumerator InitAssets()
        {
            AssetManager assets = Singleton<AssetManager>.getInstance();
            assets.initPathData();
            UnpackResources unpack = Singleton<UnpackResources>.getInstance();
            unpack.StartUnpack();
            while (unpack.getProgress() < 1f)
                yield return null;
            assets.intialize();
        }

        public static void ReturnToLoginAndUpdate()
        {
            StartUpScene scene = FindObjectOfType<StartUpScene>();
            scene.ReturnToLogin();
            scene.RestartVersionUpdate();
        }

        /// <summary>Drops the connection and the heartbeat; the Lua UI shows the login window.</summary>
        public void ReturnToLogin()
        {
            ClientNetwork.Instance.Init();
            Singleton<HeartBeat>.getInstance().Stop();
            UIManager.CallLuaFuncCall("ReturnToLogin", gameObject);
        }

        public void HideWaitWin()
        {
            UIManager.CallLuaFuncCall("HideWaitWin", gameObject);
        }

        public void OnEventSocketConnectOK(EventMultiArgs args)
        {
            HideWaitWin();
            Singleton<HeartBeat>.getInstance().ReStart();
            UIManager.CallLuaFuncCall("OnSocketConnectOK", gameObject);
        }

        public void OnEventSocketChangeOK(EventMultiArgs args)
        {
            HideWaitWin();
            Singleton<HeartBeat>.getInstance().ReStart();
            UIManager.CallLuaFuncCall("OnSocketChangeOK", gameObject);
        }

        /// <summary>Tells whether a file is under the persistent folder (or StreamingAssets), with its full path.</summary>
        public void CheckFileExist(bool bPersistent, string path, FileCheckCallback callback)
        {
            string fullPath = (bPersistent ? Application.persistentDataPath : Application.streamingAssetsPath) + "/" + path;
            callback(File.Exists(fullPath), fullPath);
        }

        public void GetNotice()
        {
            StartCoroutine(HttpRequest(SDKManager.NoticeUrl, null, delegate (bool ok, string text, int code)
            {
                if (ok)
                    ParseNoticeXML(text);
            }));
        }

        /// <summary>Hands each notice (&lt;notice title="..."&gt;text&lt;/notice&gt;) to the Lua UI with its index.</summary>
        public void ParseNoticeXML(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            int index = 0;
            foreach (XmlElement notice in doc.DocumentElement.GetElementsByTagName("notice"))
                UIManager.CallLuaFuncParam("NoticeWin:AddNotice", notice.GetAttribute("title") + "\n" + notice.InnerText, index++);
        }

        /// <summary>POSTs the data; the Lua UI gets the answer (OnHttpMessage: text, status code).</summary>
        public void PostHttpMessage(string url, string data)
        {
            StartCoroutine(HttpRequest(url, data ?? "", OnHttpMessage));
        }

        public void SendHttpMessage(string url)
        {
            StartCoroutine(HttpRequest(url, null, OnHttpMessage));
        }

        private void OnHttpMessage(bool ok, string text, int code)
        {
            UIManager.CallLuaFuncParam("OnHttpMessage", text, code);
        }

        /// <summary>
        /// A GET (postData null) or a POST of a form, through UnityWebRequest; done hears success, the answer's text and its
        /// status code (0: no answer).
        /// </summary>
        public static IEnumerator HttpRequest(string url, string postData, Action<bool, string, int> done)
        {
            using (UnityWebRequest request = postData == null ? UnityWebRequest.Get(url) : UnityWebRequest.Post(url, postData, "application/x-www-form-urlencoded"))
            {
                yield return request.SendWebRequest();
                bool ok = !request.isNetworkError && !request.isHttpError;
                if (!ok)
                    LogSys.LogWarning("HTTP " + url + ": " + request.error);
                done?.Invoke(ok, request.downloadHandler.text, (int)request.responseCode);
            }
        }

        public static void IOSPay_AddOrderNum(string transactionId, string orderNum, string productId)
        {
            _dicIOSPayOrderNum[transactionId] = orderNum;
            _dicIOSPayProductID[transactionId] = productId;
            IOSPay_SaveOrder(true);
        }

        /// <summary>The pay server has confirmed the order: its record goes.</summary>
        public static void IOSPay_DelOrderNum(string transactionId)
        {
            _dicIOSPayOrderNum.Remove(transactionId);
            _dicIOSPayProductID.Remove(transactionId);
            IOSPay_SaveOrder(true);
        }

        /// <summary>Keeps the order records (false forgets them all).</summary>
        public static void IOSPay_SaveOrder(bool bSave)
        {
            if (!bSave)
            {
                _dicIOSPayOrderNum.Clear();
                _dicIOSPayProductID.Clear();
            }
            StringBuilder orders = new StringBuilder();
            foreach (KeyValuePair<string, string> order in _dicIOSPayOrderNum)
                orders.Append(order.Key).Append('|').Append(order.Value).Append('|').Append(_dicIOSPayProductID[order.Key]).Append(';');
            PlayerPrefs.SetString(IOSPAY_ORDERS_KEY, orders.ToString());
        }

        /// <summary>Restores the order records kept by an earlier run (orders not yet confirmed).</summary>
        public static void IOSPay_GetLostOrder()
        {
            _dicIOSPayOrderNum.Clear();
            _dicIOSPayProductID.Clear();
            foreach (string order in PlayerPrefs.GetString(IOSPAY_ORDERS_KEY, "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = order.Split('|');
                _dicIOSPayOrderNum[parts[0]] = parts[1];
                _dicIOSPayProductID[parts[0]] = parts[2];
            }
        }

        /// <summary>Sends each kept order to the pay server again, for it to confirm.</summary>
        public void IOSPay_Update()
        {
            foreach (KeyValuePair<string, string> order in _dicIOSPayOrderNum)
                PostHttpMessage(SDKManager.PayCallbackUrl, "transaction=" + Uri.EscapeDataString(order.Key) + "&order=" + Uri.EscapeDataString(order.Value)
                    + "&product=" + Uri.EscapeDataString(_dicIOSPayProductID[order.Key]));
        }
    }
}
