using UnityEngine;

namespace Scene
{
    /// <summary>The base of every scene's behaviour (StartUpScene and the scenes GameSceneManager switches to).</summary>
    public class BaseScene : MonoBehaviour
    {
    }
}
