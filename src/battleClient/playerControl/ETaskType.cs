/*
 * Task kinds NONE, MODEL and EFFECT, implicitly numbered 0 to 2.
 */
using UnityEngine;
using Common.ResourcesManager;

namespace battleClient.playerControl {
    public enum ETaskType
    {
        NONE,
        MODEL,
        EFFECT,

    }

}
