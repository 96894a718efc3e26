/*
 * Declares a generic listener delegate and an interface that pairs time advancement with a clock.
 */
using UnityEngine;

namespace DragonBones
{
    public delegate void ListenerDelegate<T>(string type, T eventObject);

    public interface IAnimatable
    {
        void AdvanceTime(float passedTime);

        WorldClock clock { get; set; }
    }
}
