using System;
using System.Collections.Generic;
using UnityEngine;

namespace Utils
{
    /// <summary>
    /// Destroys its object Duration seconds after it starts, raising onDestroyEvent first. Timer
    /// events registered with registerTimeEvent fire once each when their time is reached, with
    /// their index and time.
    /// </summary>
    public class AutoDestroy : MonoBehaviour
    {
        public float Duration = 1f;
        public event Action onDestroyEvent;

        private float _fElapsed;
        private List<KeyValuePair<float, Action<int, float>>> _timeEvents = new List<KeyValuePair<float, Action<int, float>>>();
        private int _nNextEvent;

        public void registerTimeEvent(float fTime, Action<int, float> callback)
        {
            _timeEvents.Add(new KeyValuePair<float, Action<int, float>>(fTime, callback));
        }

        void Update()
        {
            _fElapsed += Time.deltaTime;
            for (int i = 0; i < _timeEvents.Count; i++)
            {
                if (i >= _nNextEvent && _timeEvents[i].Key <= _fElapsed)
                {
                    _nNextEvent = i + 1;
                    _timeEvents[i].Value(i, _timeEvents[i].Key);
                }
            }
            if (_fElapsed >= Duration)
            {
                enabled = false;
                if (onDestroyEvent != null)
                    onDestroyEvent();
                Destroy(gameObject);
            }
        }
    }
}
