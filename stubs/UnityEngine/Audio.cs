// Stand-in for the Unity engine: playing audio. There is no sound device: an AudioSource records what it plays and for how long.
namespace UnityEngine
{
    public partial class AudioSource : Behaviour
    {
        bool m_playing;
        float m_startTime;
        public float pitch { get; set; } = 1f;

        /// <summary>True from Play (or PlayDelayed) until Stop, or until a clip that does not loop has played to its end.</summary>
        public bool isPlaying
        {
            get
            {
                if (!m_playing || clip == null) return false;
                return loop || Time.time < m_startTime + clip.length / Mathf.Max(Mathf.Abs(pitch), 0.01f);
            }
        }

        public void Play() { PlayDelayed(0f); }
        public void PlayDelayed(float delay)
        {
            m_playing = clip != null;
            m_startTime = Time.time + delay;
        }
        public void Stop() { m_playing = false; }
    }
}
