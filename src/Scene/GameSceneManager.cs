using System.Collections;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using UnityEngine.SceneManagement;
using UI.Controller;
using Utils;

namespace Scene
{
    /// <summary>
    /// Switches scenes: ChangeToScene replaces the current scene (behind the loading screen); LoadSceneInBack keeps it,
    /// hidden, on the back-scene stack, and ChageToBackScene returns to it. A loaded scene's root is named "Scene" and
    /// holds the base objects (Cameras, Lights, World, DynamicObjects); the scenes are listed in StreamingAssets/SceneConfig.xml.
    /// </summary>
    public partial class GameSceneManager : Singleton<GameSceneManager>
    {
        public const string SCENE_CONFIG_FILE = "SceneConfig.xml";

        public static string changeToSence = "";
        public static string sCurSenceName = "";
        public static GameObject uiCameraObj;
        public static GameObject sceneCameraObj;

        public GameObject CurSceneObject;
        public BaseScene SceneMono;
        public Transform CurSceneTransform { get { return CurSceneObject != null ? CurSceneObject.transform : null; } }
        /// <summary>How far the scene being loaded is, 0 to 1.</summary>
        public float LoadProcess { get; private set; }

        private Dictionary<string, SceneConfig> _sceneConfigs;
        private readonly List<BackSceneData> _backScenes = new List<BackSceneData>();
        private GameObject _loadingScene;

        public bool HasSceneConfig(string sceneName)
        {
            return SceneConfigs().ContainsKey(sceneName);
        }

        /// <summary>Whether SceneConfig.xml lists the scene; a scene it doesn't list is refused, and logged.</summary>
        private bool CheckSceneConfig(string sceneName)
        {
            bool listed = HasSceneConfig(sceneName);
            if (!listed)
                LogSys.LogError("GameSceneManager: no scene config for " + sceneName);
            return listed;
        }

        public SceneConfig GetSceneConfig(string sceneName)
        {
            SceneConfig config;
            SceneConfigs().TryGetValue(sceneName, out config);
            return config;
        }

        public void ChangeToScene(string sceneName)
        {
            if (!CheckSceneConfig(sceneName))
                return;
            changeToSence = sceneName;
            ActiveLoadingScene();
            ChangeToSceneImpl(sceneName);
        }

        /// <summary>Loads the scene in place of the current one and of every back scene.</summary>
        public void ChangeToSceneImpl(string sceneName)
        {
            _backScenes.Clear();
            StartCoroutine(LoadScene(sceneName, LoadSceneMode.Single));
        }

        /// <summary>Loads the scene over the current one, which waits hidden on the back-scene stack.</summary>
        public void LoadSceneInBack(string sceneName)
        {
            if (!CheckSceneConfig(sceneName))
                return;
            _backScenes.Add(new BackSceneData { backScene = CurSceneObject, backSceneMono = SceneMono, backSceneName = sCurSenceName });
            if (!(SceneMono is StartUpScene))
                CurSceneObject.SetActive(false);
            StartCoroutine(LoadScene(sceneName, LoadSceneMode.Additive));
        }

        public bool IsInBackScene(string sceneName)
        {
            return _backScenes.Exists(data => data.backSceneName == sceneName);
        }

        /// <summary>Closes the current scene and those stacked above the named back scene, and shows that one again.</summary>
        public void ChageToBackScene(string sceneName)
        {
            if (!IsInBackScene(sceneName))
                return;
            BackSceneData back;
            do
            {
                if (!(SceneMono is StartUpScene))
                    Destroy(CurSceneObject);
                back = _backScenes[_backScenes.Count - 1];
                _backScenes.RemoveAt(_backScenes.Count - 1);
                SetCurScene(back.backScene, back.backSceneMono, back.backSceneName);
            } while (back.backSceneName != sceneName);
            CurSceneObject.SetActive(true);
        }

        public void ActiveLoadingScene()
        {
            if (_loadingScene == null)
            {
                _loadingScene = new GameObject("LoadingScene");
                DontDestroyOnLoad(_loadingScene);
            }
            LoadProcess = 0f;
            _loadingScene.SetActive(true);
        }

        public void EnActiveLoadingScene()
        {
            if (_loadingScene != null)
                _loadingScene.SetActive(false);
        }

        /// <summary>The loading window has faded out: the loading screen goes.</summary>
        public void OnFadeOutLoadingWin()
        {
            EnActiveLoadingScene();
        }

        /// <summary>Builds the loaded scene's base objects (a battle scene's also its window, UI/Battle3DSceneWin, under World
        /// with the scene camera on its Canvas) and makes it the current scene.</summary>
        public void sceneLoadCompleteAndInit(string sceneName, SceneConfig config)
        {
            GameObject root = GameObject.Find(sceneName);
            root.name = "Scene";
            foreach (eBaseCompent part in new[] { eBaseCompent.Cameras, eBaseCompent.Lights, eBaseCompent.World, eBaseCompent.DynamicObjects })
                new GameObject(part.ToString()).transform.SetParent(root.transform, false);
            GameObject camera = new GameObject("SceneCamera", typeof(Camera));
            camera.transform.SetParent(root.transform.Find(eBaseCompent.Cameras.ToString()), false);
            SetCurScene(root, root.AddComponent<BaseScene>(), sceneName);
            if (config.battleScene == 1)
            {
                GameObject win = Instantiate(Singleton<asset.AssetManager>.getInstance().loadPrefab("UI/Battle3DSceneWin"), root.transform.Find(eBaseCompent.World.ToString()));
                win.GetComponent<Canvas>().worldCamera = camera.GetComponent<Camera>();
            }
            UIManager.CallLuaFuncParam("GameSceneManager:OnSceneLoaded", sceneName, config.nType);
            OnFadeOutLoadingWin();
        }

        private IEnumerator LoadScene(string sceneName, LoadSceneMode mode)
        {
            AsyncOperation op = SceneManager.LoadSceneAsync(sceneName, mode);
            while (!op.isDone)
            {
                LoadProcess = op.progress;
                yield return null;
            }
            LoadProcess = 1f;
            sceneLoadCompleteAndInit(sceneName, GetSceneConfig(sceneName));
        }

        private void SetCurScene(GameObject sceneObject, BaseScene sceneMono, string sceneName)
        {
            CurSceneObject = sceneObject;
            SceneMono = sceneMono;
            sCurSenceName = sceneName;
            Camera camera = sceneObject.GetComponentInChildren<Camera>(true);
            if (camera != null)
            {
                sceneCameraObj = camera.gameObject;
                StartUpScene._sceneCamera = camera;
                StartUpScene._tfSceneCamera = camera.transform;
            }
        }

        private Dictionary<string, SceneConfig> SceneConfigs()
        {
            if (_sceneConfigs != null)
                return _sceneConfigs;
            _sceneConfigs = new Dictionary<string, SceneConfig>();
            XmlDocument doc = new XmlDocument();
            doc.Load(Application.streamingAssetsPath + "/" + SCENE_CONFIG_FILE);
            foreach (XmlElement scene in doc.DocumentElement.GetElementsByTagName("scene"))
            {
                SceneConfig config = new SceneConfig
                {
                    sceneName = scene.GetAttribute("sceneName"),
                    nType = int.Parse(scene.GetAttribute("nType")),
                    nOpenType = int.Parse(scene.GetAttribute("nOpenType")),
                    battleScene = int.Parse(scene.GetAttribute("battleScene")),
                    sHttp = scene.GetAttribute("sHttp"),
                    nVersion = int.Parse(scene.GetAttribute("nVersion")),
                };
                _sceneConfigs[config.sceneName] = config;
            }
            return _sceneConfigs;
        }
    }
}
