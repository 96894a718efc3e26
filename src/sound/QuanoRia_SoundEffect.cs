using System.Collections.Generic;
using UnityEngine;

namespace sound
{
    /// <summary>
    /// Plays the music and the sound effects. The music loops on one AudioSource; each effect plays on an AudioSource of its own,
    /// on a child object that follows a target when it has one, and is removed when it ends or is stopped.
    /// </summary>
    public class QuanoRia_SoundEffect : MonoBehaviour
    {
        class Effect
        {
            public AudioSource source;
            public GameObject followTarget;
            public float endTime;
            public float fadeOutTime;
            public float volume;
        }

        private AudioSource _bgm;
        private readonly List<Effect> _effects = new List<Effect>();

        public AudioSource BgmSource { get { return _bgm; } }

        /// <summary>Loops the clip as the music; the music already playing that clip goes on undisturbed.</summary>
        public void PlayBgm(AudioClip clip)
        {
            if (_bgm == null)
            {
                _bgm = gameObject.AddComponent<AudioSource>();
                _bgm.playOnAwake = false;
                _bgm.loop = true;
            }
            if (_bgm.clip == clip && _bgm.isPlaying)
                return;
            _bgm.clip = clip;
            _bgm.Play();
        }

        public void StopBgm()
        {
            if (_bgm != null)
                _bgm.Stop();
        }

        /// <summary>
        /// Plays the clip after the delay, at speed times the normal pitch, following the target if there is one. When it does not
        /// loop it fades out over its last fadeOutTime seconds. loops > 0 ends a looping effect after that many rounds.
        /// </summary>
        public AudioSource PlayEffect(AudioClip clip, float volume, bool loop, float delay, GameObject followTarget, int speed, float fadeOutTime, int loops = 0)
        {
            GameObject holder = new GameObject("SoundEffect_" + clip.name);
            holder.transform.SetParent(transform, false);
            if (followTarget != null)
                holder.transform.position = followTarget.transform.position;
            AudioSource source = holder.AddComponent<AudioSource>();
            source.playOnAwake = false;
            source.clip = clip;
            source.volume = volume;
            source.loop = loop;
            source.pitch = speed > 0 ? speed : 1f;
            source.PlayDelayed(delay);

            float round = clip.length / source.pitch;
            _effects.Add(new Effect
            {
                source = source,
                followTarget = followTarget,
                endTime = loop ? (loops > 0 ? Time.time + delay + round * loops : float.MaxValue) : Time.time + delay + round,
                fadeOutTime = fadeOutTime,
                volume = volume,
            });
            return source;
        }

        public void StopAllEffects()
        {
            foreach (Effect e in _effects)
                StopEffect(e);
            _effects.Clear();
        }

        void Update()
        {
            for (int i = _effects.Count - 1; i >= 0; i--)
            {
                Effect e = _effects[i];
                if (e.source == null || Time.time >= e.endTime)
                {
                    StopEffect(e);
                    _effects.RemoveAt(i);
                    continue;
                }
                if (e.followTarget != null)
                    e.source.transform.position = e.followTarget.transform.position;
                if (e.fadeOutTime > 0f && e.endTime - Time.time < e.fadeOutTime)
                    e.source.volume = e.volume * (e.endTime - Time.time) / e.fadeOutTime;
            }
        }

        static void StopEffect(Effect e)
        {
            if (e.source == null)
                return;
            e.source.Stop();
            Destroy(e.source.gameObject);
        }
    }
}
