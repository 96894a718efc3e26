using System.Collections;
using UnityEngine;
using Utils;
using asset;

namespace Scene
{
    /// <summary>
    /// The startup scene's behaviour: reads the client settings, then runs the start-up sequence.
    /// </summary>
    public class StartUpScene : BaseScene
    {
        public void Start()
        {
            StartUp();
        }

        public void Update()
        {
        }

        public void StartUp()
        {
            ClientDefine.InitFromIni();
            Singleton<ConfigDataMgr>.getInstance().initialize();
            Singleton<sluaAux.luaSvrManager>.getInstance().startLua();
            LogSys.Log("StartUp: version " + ClientDefine.LOCAL_PROGRAM_VERSION);
            StartCoroutine(InitAssets());
        }

        // First start: copy the StreamingAssets bundles into the cache; then set up the asset manager.
        IEnumerator InitAssets()
        {
            AssetManager assets = Singleton<AssetManager>.getInstance();
            assets.initPathData();
            UnpackResources unpack = Singleton<UnpackResources>.getInstance();
            if (!unpack.IsUnpacked())
            {
                unpack.StartUnpack();
                while (unpack.getProgress() < 1f)
                    yield return null;
            }
            assets.intialize();
        }
    }
}
