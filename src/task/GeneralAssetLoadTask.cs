/*
 * Defines a task whose only behaviour is calling its base constructor with fixed arguments.
 */
using DG.Tweening;
using UI;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

namespace task
{
    /// <summary>
    /// 通用任务资源预加载
    /// </summary>
    public class GeneralAssetLoadTask : TaskBase
    {
        /// <summary>
        /// Passes true then false to TaskBase, which defines their meaning.
        /// </summary>
        public GeneralAssetLoadTask():base(true,false)
        {
        }

        /// <summary>
        /// Empty body, so no startup work happens here.
        /// </summary>
        void Start()
        {

        }
    }
}
