// Stand-in for the DragonBones runtime (Unity): no skeleton is drawn. An armature holds its display data read from a
// placeholder data file (Resources/Models2D/{name}/{name}_ske.json: frame rate, armatures, their animations with a
// length in frames, a default play count and frame events); its animation plays a named animation for that length on
// the world clock and dispatches the frame events and "complete" to the component's listeners.
using System.Collections.Generic;
using LitJson;
using UnityEngine;

namespace DragonBones
{
    public class EventObject
    {
        public const string FRAME_EVENT = "frameEvent";
        public const string COMPLETE = "complete";
        /// <summary>
        /// Only the name is filled in here (the frame event's name, or the finished animation's
        /// name for COMPLETE), whereas the runtime's event object also carries its type, armature
        /// and animation state.
        /// </summary>
        public string name;
    }

    public class Tools
    {
        public delegate void ActionCallbck(string type, EventObject eventObject);
    }

    public class ColorTransform { }

    public class UnitySlot { }

    public class UnityDragonBonesData : ScriptableObject
    {
        public string dataName;
    }

    /// <summary>One animation of an armature: its length in frames, its default play count (0 loops) and its frame events.</summary>
    public class AnimationData
    {
        public string name;
        public int duration = 1;
        public int playTimes;
        public readonly List<KeyValuePair<int, string>> events = new List<KeyValuePair<int, string>>();
    }

    /// <summary>The display data of one armature.</summary>
    public class ArmatureData
    {
        public string name;
        public int frameRate = 24;
        public readonly Dictionary<string, AnimationData> animations = new Dictionary<string, AnimationData>();
    }

    public class UnityEventDispatcher<T> : MonoBehaviour
    {
        readonly Dictionary<string, ListenerDelegate<T>> _listeners = new Dictionary<string, ListenerDelegate<T>>();

        public void AddDBEventListener(string type, ListenerDelegate<T> listener)
        {
            ListenerDelegate<T> current;
            _listeners.TryGetValue(type, out current);
            _listeners[type] = current + listener;
        }

        public void RemoveDBEventListener(string type, ListenerDelegate<T> listener)
        {
            ListenerDelegate<T> current;
            if (_listeners.TryGetValue(type, out current))
                _listeners[type] = current - listener;
        }

        public void DispatchDBEvent(string type, T eventObject)
        {
            ListenerDelegate<T> current;
            if (_listeners.TryGetValue(type, out current) && current != null)
                current(type, eventObject);
        }
    }

    public class DragonBoneEventDispatcher : UnityEventDispatcher<EventObject> { }

    /// <summary>Advances every armature on it once a frame by the scaled frame time.</summary>
    public class WorldClock
    {
        public static readonly WorldClock clock = new WorldClock();
        readonly List<IAnimatable> _animatables = new List<IAnimatable>();

        static WorldClock()
        {
            Engine.OnUpdate += () => clock.AdvanceTime(Time.deltaTime);
            Engine.OnReset += () => clock._animatables.Clear();
        }

        public void Add(IAnimatable value)
        {
            if (!_animatables.Contains(value)) { _animatables.Add(value); value.clock = this; }
        }

        public void Remove(IAnimatable value)
        {
            if (_animatables.Remove(value)) value.clock = null;
        }

        public void AdvanceTime(float passedTime)
        {
            foreach (IAnimatable a in _animatables.ToArray())
                a.AdvanceTime(passedTime);
        }
    }

    public class Armature : IAnimatable
    {
        public readonly ArmatureData armatureData;
        public readonly Animation animation;
        public UnityArmatureComponent proxy;
        public WorldClock clock { get; set; }
        public string name { get { return armatureData.name; } }

        public Armature(ArmatureData data)
        {
            armatureData = data;
            animation = new Animation(this);
        }

        /// <summary>Armatures whose object is inactive stand still, as Unity runs no script on them.</summary>
        public void AdvanceTime(float passedTime)
        {
            if (proxy != null && proxy.gameObject.activeInHierarchy)
                animation.AdvanceTime(passedTime);
        }

        public void Dispose()
        {
            if (clock != null) clock.Remove(this);
            proxy = null;
        }

        internal void Dispatch(string type, string name)
        {
            if (proxy != null)
                proxy.DispatchDBEvent(type, new EventObject { name = name });
        }
    }

    public class Animation
    {
        readonly Armature _armature;
        AnimationData _current;
        float _time;
        int _nextEvent, _playTimes, _loops, _playCount;
        bool _completed;
        public float timeScale = 1f;

        public Animation(Armature armature) { _armature = armature; }

        public string lastAnimationName { get; private set; } = string.Empty;

        /// <summary>Starts the named animation from its first frame; playTimes below 0 takes the data's count, 0 loops.</summary>
        public void Play(string animationName = null, int playTimes = -1)
        {
            // Play returns nothing in this stub, whereas the runtime's Play returns the
            // AnimationState it starts, or null when the name is unknown.
            AnimationData data;
            if (string.IsNullOrEmpty(animationName)) animationName = lastAnimationName;
            if (!_armature.armatureData.animations.TryGetValue(animationName ?? string.Empty, out data))
            {
                Debug.LogWarning("DragonBones: no animation " + animationName + " in armature " + _armature.name);
                return;
            }
            _current = data;
            _time = 0f;
            _nextEvent = 0;
            _loops = 0;
            _completed = false;
            _playTimes = playTimes < 0 ? data.playTimes : playTimes;
            _playCount++;
            lastAnimationName = animationName;
        }

        internal void AdvanceTime(float passedTime)
        {
            if (_current == null || _completed) return;
            int frameRate = Mathf.Max(1, _armature.armatureData.frameRate);
            float length = Mathf.Max(1, _current.duration) / (float)frameRate;
            int play = _playCount;
            _time += passedTime * timeScale;
            while (true)
            {
                List<KeyValuePair<int, string>> events = _current.events;
                while (_nextEvent < events.Count && events[_nextEvent].Key / (float)frameRate <= _time)
                {
                    _armature.Dispatch(EventObject.FRAME_EVENT, events[_nextEvent++].Value);
                    if (play != _playCount) return;
                }
                if (_time < length) return;
                _loops++;
                if (_playTimes > 0 && _loops >= _playTimes)
                {
                    _time = length;
                    _completed = true;
                    _armature.Dispatch(EventObject.COMPLETE, _current.name);
                    return;
                }
                _time -= length;
                _nextEvent = 0;
            }
        }
    }

    public class BaseFactory
    {
        const string DataPath = "Models2D/{0}/{0}_ske";

        /// <summary>Reads the named data's armature from its placeholder file; null when either is missing.</summary>
        public ArmatureData GetArmatureData(string armatureName, string dragonBonesName)
        {
            TextAsset text = Resources.Load<TextAsset>(string.Format(DataPath, dragonBonesName));
            if (text == null) return null;
            JsonData root = JsonMapper.ToObject(text.text);
            foreach (JsonData arm in root["armature"])
            {
                if ((string)arm["name"] != armatureName) continue;
                var data = new ArmatureData { name = armatureName, frameRate = root.Keys.Contains("frameRate") ? (int)root["frameRate"] : 24 };
                foreach (JsonData anim in arm["animation"])
                {
                    var a = new AnimationData { name = (string)anim["name"], duration = (int)anim["duration"] };
                    if (anim.Keys.Contains("playTimes")) a.playTimes = (int)anim["playTimes"];
                    if (anim.Keys.Contains("events"))
                        foreach (JsonData e in anim["events"])
                            a.events.Add(new KeyValuePair<int, string>((int)e["frame"], (string)e["name"]));
                    a.events.Sort((x, y) => x.Key.CompareTo(y.Key));
                    data.animations[a.name] = a;
                }
                return data;
            }
            return null;
        }
    }

    public class UnityFactory : BaseFactory
    {
        public static readonly UnityFactory factory = new UnityFactory();
        internal static bool s_building;

        /// <summary>Builds the armature on gameObject, or on a new object named after it; null when the data has no such armature.</summary>
        public UnityArmatureComponent BuildArmatureComponent(string armatureName, string dragonBonesName = "", string skinName = "", string textureAtlasName = "", GameObject gameObject = null, bool isUGUI = false)
        {
            // skinName and textureAtlasName are ignored here, unlike the runtime, which builds the
            // armature with that skin and texture atlas. The data is read from the placeholder
            // file each time, rather than taken from data loaded earlier.
            ArmatureData data = GetArmatureData(armatureName, dragonBonesName);
            if (data == null)
            {
                Debug.LogWarning("DragonBones: no armature " + armatureName + " in data " + dragonBonesName);
                return null;
            }
            if (gameObject == null) gameObject = new GameObject(armatureName);
            UnityArmatureComponent component = gameObject.GetComponent<UnityArmatureComponent>();
            if (component == null)
            {
                s_building = true;
                try { component = gameObject.AddComponent<UnityArmatureComponent>(); }
                finally { s_building = false; }
            }
            component.armatureName = armatureName;
            component.isUGUI = isUGUI;
            component.DBInit(new Armature(data));
            return component;
        }
    }

    /// <summary>
    /// The armature's object. One placed in a prefab builds itself on Awake from unityData, or else from the data named
    /// like the prefab (its root's name without "(Clone)"), with armatureName or else its own object's name.
    /// </summary>
    public class UnityArmatureComponent : DragonBoneEventDispatcher
    {
        public static readonly float ORDER_SPACE = 10f;
        public UnityDragonBonesData unityData;
        public string armatureName;
        public bool isUGUI;
        public bool debugDraw;
        public string animationName;
        public SortingMode sortingMode = SortingMode.SortByZ;
        public string sortingLayerName = "Default";
        public int sortingOrder;
        public float zSpace;
        public ColorTransform color = new ColorTransform();
        Armature _armature;

        public Armature armature { get { return _armature; } }
        public Animation animation { get { return _armature != null ? _armature.animation : null; } }
        public Component sortingGroup { get { return null; } }

        void Awake()
        {
            if (UnityFactory.s_building || _armature != null) return;
            string dataName = unityData != null ? unityData.dataName : transform.root.name.Replace("(Clone)", "");
            string name = string.IsNullOrEmpty(armatureName) ? gameObject.name : armatureName;
            ArmatureData data = UnityFactory.factory.GetArmatureData(name, dataName);
            if (data == null)
            {
                Debug.LogWarning("DragonBones: no armature " + name + " in data " + dataName);
                return;
            }
            armatureName = name;
            DBInit(new Armature(data));
            if (!string.IsNullOrEmpty(animationName)) _armature.animation.Play(animationName);
        }

        public void DBInit(Armature armature)
        {
            DBClear();
            _armature = armature;
            _armature.proxy = this;
            WorldClock.clock.Add(_armature);
        }

        public void DBClear()
        {
            if (_armature != null) _armature.Dispose();
            _armature = null;
        }

        public void DBUpdate() { }
        public void CloseCombineMeshs() { }

        public void SetTimeScale(float scale)
        {
            if (_armature != null) _armature.animation.timeScale = scale;
        }

        public void Dispose(bool disposeProxy = true)
        {
            DBClear();
            if (disposeProxy) Destroy(gameObject);
        }

        void OnDestroy() { DBClear(); }
    }
}
