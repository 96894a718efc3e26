// Stand-in for the Unity engine: scene loading (SceneManager). No scene files exist here: a scene loads as one empty root object named after it.
using System;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene
    {
        internal GameObject m_root;
        public string name { get; internal set; }
        public bool isLoaded { get { return m_root != null; } }
        public GameObject[] GetRootGameObjects() { return m_root != null ? new[] { m_root } : new GameObject[0]; }
    }

    public static class SceneManager
    {
        static Scene s_active;
        static int s_generation;
        static SceneManager() { Engine.OnReset += () => { s_generation++; s_active = new Scene(); }; }

        public static Scene GetActiveScene() { return s_active; }

        /// <summary>Single unloads every object not marked DontDestroyOnLoad first; the scene's empty root is then made.</summary>
        public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
        {
            if (mode == LoadSceneMode.Single) Engine.UnloadScene();
            s_active = new Scene { name = sceneName, m_root = new GameObject(sceneName) };
        }

        /// <summary>Loads the scene at the next frame's update; the operation is done then.</summary>
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
        {
            AsyncOperation op = new AsyncOperation();
            int generation = s_generation;
            Action load = null;
            load = () => { Engine.OnUpdate -= load; if (generation != s_generation) return; LoadScene(sceneName, mode); op.Complete(); };
            Engine.OnUpdate += load;
            return op;
        }
    }
}
