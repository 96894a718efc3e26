using UnityEngine;
using Utils;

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
            Singleton<sluaAux.luaSvrManager>.getInstance().startLua();
            LogSys.Log("StartUp: version " + ClientDefine.LOCAL_PROGRAM_VERSION);
        }
    }
}
