/*
 * Defines a scene configuration record and the names of base scene components.
 */
using UnityEngine;
using UI.Controller;
using Global;
using battleServer.config;
using ProtoBuf;
using battleClient.battleController;
using battleClient.cameraControl;
using hanlder;
using battleServer.player;

namespace Scene
{
    /// <summary>
    /// A plain value record; unset fields default to null strings and 0 numbers.
    /// </summary>
    public struct SceneConfig
    {
        public string sceneName;                    //场景名字
        public int nType;                           //场景类型
        public int nOpenType;                       //开启方式0-onclick；1-beginner
        public int battleScene;                     //战斗场景
        public string sHttp;                        //场景跳转url
        public int nVersion;                        //热更版本
    }

    public enum eBaseCompent
    {
        /// <summary>
        /// Implicit values run from Cameras at 0 to DynamicObjects at 4.
        /// </summary>
        Cameras, UIRoot, Lights, World,DynamicObjects
    }
}
