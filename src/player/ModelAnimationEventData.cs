/*
 * Value record naming an event at a time point within an indexed action.
 */
using UnityEngine;

namespace player
{
    //动画事件的数据定义
    public struct ModelAnimationEventData
    {
        public int idAnimation;										//第几个动作
        public float fTime;											//动作的时间点
        public string strEventName;									//定义的事件名
    }
}
