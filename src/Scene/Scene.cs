/*
 * Bundles a back scene's GameObject, BaseScene behaviour and name, plus a loading-scene enum.
 */
using UI.Controller;

namespace Scene
{
    public struct BackSceneData //return back模式下的场景数据
    {
        public UnityEngine.GameObject backScene;
        public BaseScene backSceneMono;
        public string backSceneName;
    }

    public enum ELoadingType //需要加载界面的场景枚举
    {
        eLogin2Main,//登录到主场景
    }
}
