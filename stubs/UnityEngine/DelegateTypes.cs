// Stand-in for the Unity engine: the engine types that the game's Lua delegate list (src/SLua/LuaDelegation.cs) names.
using System;

namespace UnityEngine
{
    public sealed class AudioSettings
    {
        public delegate void AudioConfigurationChangeHandler(bool deviceWasChanged);
    }

    /// <summary>
    /// Empty here, unlike Unity's RectOffset, which holds left, right, top and bottom offsets.
    /// </summary>
    public class RectOffset { }
}

namespace UnityEngine.Experimental.Audio
{
    public class AudioSampleProvider
    {
        public delegate uint ConsumeSampleFramesNativeFunction(uint providerId, IntPtr interleavedSampleFrames, uint sampleFrameCount);
        public delegate void SampleFramesEventNativeFunction(IntPtr userData, uint providerId, uint sampleFrameCount);
        public delegate void SampleFramesHandler(AudioSampleProvider provider, uint sampleFrameCount);
    }
}

namespace UnityEngine.AI
{
    public static class NavMesh
    {
        public delegate void OnNavMeshPreUpdate();
    }
}
