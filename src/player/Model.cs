/*
 * Loads and drives fighter models from Resources under Models/{id}/. ModelDataItem parses a text
 * file into a collider type, per-animation lengths and time-sorted events. Model builds the scene
 * object from the prefab and translates action states into animation ids. It also answers the
 * length, speed and event queries. ModelObjectBehaviour, on the model's root, advances a clock
 * each frame from those answers, raises the events as their times pass and steps through a queue
 * of animations. Until createModel has run, the play, bind point, scale, shader and tint calls do
 * nothing, because they check the root or the behaviour first.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace player
{
    /// <summary>
    /// A model's data, read from Resources "Models/{id}/{id}_anim": a line "collider N", then one
    /// line an animation "id length event=time ...".
    /// </summary>
    public class ModelDataItem
    {
        public int nColliderType;
        public Dictionary<int, float> dictLength = new Dictionary<int, float>();
        public Dictionary<int, List<ModelAnimationEventData>> dictEvents = new Dictionary<int, List<ModelAnimationEventData>>();

        public static ModelDataItem Load(string idModel)
        {
            // A missing file gives null. Model then uses an empty item, so every length defaults
            // to 1 and no animation has events.
            TextAsset text = Resources.Load<TextAsset>("Models/" + idModel + "/" + idModel + "_anim");
            if (text == null)
                return null;
            ModelDataItem data = new ModelDataItem();
            foreach (string raw in text.text.Split('\n'))
            {
                // Trim removes a trailing carriage return from lines with Windows endings before
                // the line is split on spaces and tabs.
                string[] parts = raw.Trim().Split(new[] { ' ', '\t' }, System.StringSplitOptions.RemoveEmptyEntries);
                // Blank lines, single-word lines and lines starting with # are skipped.
                if (parts.Length < 2 || parts[0].StartsWith("#"))
                    continue;
                if (parts[0] == "collider")
                {
                    data.nColliderType = int.Parse(parts[1]);
                    continue;
                }
                // A first word that is neither "collider" nor a whole number makes int.Parse
                // throw, and the whole load fails.
                int idAnim = int.Parse(parts[0]);
                // Invariant culture makes "1.25" parse with a decimal point whatever the device's
                // locale.
                data.dictLength[idAnim] = float.Parse(parts[1], CultureInfo.InvariantCulture);
                List<ModelAnimationEventData> events = new List<ModelAnimationEventData>();
                for (int i = 2; i < parts.Length; i++)
                {
                    // Each further word must be "name=time". A word without "=" makes kv[1] throw.
                    string[] kv = parts[i].Split('=');
                    events.Add(new ModelAnimationEventData { idAnimation = idAnim, strEventName = kv[0], fTime = float.Parse(kv[1], CultureInfo.InvariantCulture) });
                }
                // Example: "401 1.5 hit=0.6 fx=0.2" gives length 1.5 and the events fx at 0.2 then
                // hit at 0.6. The sort lets the behaviour walk the events with a single index.
                events.Sort((a, b) => a.fTime.CompareTo(b.fTime));
                // A later line with the same animation id replaces the earlier one's length and
                // events.
                data.dictEvents[idAnim] = events;
            }
            return data;
        }
    }

    public class ModelDelegate
    {
        public delegate void onModelEvent(Model model);
    }

    /// <summary>
    /// A fighter's model: the object made from the model prefab, its bind points (bp_root,
    /// bp_overhead, bp_body...) and its animations. The battle code plays animations by id (101
    /// idle, 201 run, 301 attack, 4xx skills, 5xx hit, 601 dead) or by the fighter's action state,
    /// and reads each animation's events to time its hits.
    /// </summary>
    [SLua.CustomLuaClass]
    public class Model
    {
        // Action states (EBattlePlayerActionState) played as animations.
        private static readonly Dictionary<int, int> s_actionAnims = new Dictionary<int, int>
        {
            { (int)battleBaseDefine.EBattlePlayerActionState.eIdle, 101 },
            { (int)battleBaseDefine.EBattlePlayerActionState.eRunning, 201 },
            { (int)battleBaseDefine.EBattlePlayerActionState.eAttack, 301 },
            { (int)battleBaseDefine.EBattlePlayerActionState.eDead, 601 },
        };
        /// <summary>
        /// idle() loops this animation, and queues that reset end on it.
        /// </summary>
        public const int IDLE_ANIM = 101;

        private string _idModel;
        private GameObject _objRoot;
        private ModelDataItem _data;
        private ModelObjectBehaviour _behaviour;
        private Dictionary<int, float> _dictSpeeds = new Dictionary<int, float>();

        public Model(string idModel)
        {
            _idModel = idModel;
            // Without a data file, the model still works with an empty data item.
            _data = ModelDataItem.Load(idModel) ?? new ModelDataItem();
        }

        public static bool IsExist(string idModel)
        {
            // Checks only that the prefab exists, not the animation data file.
            return Resources.Load("Models/" + idModel + "/" + idModel, typeof(GameObject)) != null;
        }

        public GameObject ModelRootObj { get { return _objRoot; } }

        public ModelDataItem ModelData { get { return _data; } }

        public void createModel()
        {
            // Calling createModel again while the object exists does nothing.
            if (_objRoot != null)
                return;
            GameObject prefab = (GameObject)Resources.Load("Models/" + _idModel + "/" + _idModel, typeof(GameObject));
            // With no prefab, an empty object is made, so every getBp call resolves to the root.
            _objRoot = prefab != null ? Object.Instantiate(prefab) : new GameObject(_idModel);
            _objRoot.name = _idModel;
            // Reuses a behaviour already on the prefab or adds one. The model back-reference is
            // what Update uses for lengths, speeds and events.
            _behaviour = _objRoot.GetComponent<ModelObjectBehaviour>();
            if (_behaviour == null)
                _behaviour = _objRoot.AddComponent<ModelObjectBehaviour>();
            _behaviour.model = this;
        }

        public void setScale(float fScale)
        {
            if (_objRoot != null)
                _objRoot.transform.localScale = new Vector3(fScale, fScale, fScale);
        }

        /// <summary>A bind point by name anywhere under the model; the root when the model has none of that name.</summary>
        public Transform getBp(string strBpName)
        {
            if (_objRoot == null)
                return null;
            if (string.IsNullOrEmpty(strBpName))
                return _objRoot.transform;
            // Searches inactive children too and returns the first transform whose name matches in
            // the order Unity lists them.
            foreach (Transform t in _objRoot.GetComponentsInChildren<Transform>(true))
                if (t.name == strBpName)
                    return t;
            return _objRoot.transform;
        }

        public static int toAnimId(int idAnim)
        {
            int id;
            // Values in the action-state table are translated to their animation id. Any other
            // value is taken as an animation id already.
            return s_actionAnims.TryGetValue(idAnim, out id) ? id : idAnim;
        }

        public List<ModelAnimationEventData> getAnimEvents(int idAnim)
        {
            List<ModelAnimationEventData> events;
            if (_data.dictEvents.TryGetValue(toAnimId(idAnim), out events))
                return new List<ModelAnimationEventData>(events);
            return new List<ModelAnimationEventData>();
        }

        public float getAnimLength(int idAnim)
        {
            float len;
            // An animation with no data line lasts 1 second.
            return _data.dictLength.TryGetValue(toAnimId(idAnim), out len) ? len : 1f;
        }

        public float getAnimSpeed(int idAnim)
        {
            float speed;
            // This per-animation speed multiplies the play speed in the behaviour's clock. Unset
            // animations run at 1.
            return _dictSpeeds.TryGetValue(toAnimId(idAnim), out speed) ? speed : 1f;
        }

        /// <summary>
        /// Keyed by the translated id, so setting a speed by action state or by animation id
        /// reaches the same entry.
        /// </summary>
        public void setAnimationSpeed(int idAnim, float fSpeed) { _dictSpeeds[toAnimId(idAnim)] = fSpeed; }

        public void playAnimation(int idAnim, WrapMode mode) { playAnimation(idAnim, mode, 1f, 0f); }

        public void playAnimation(int idAnim, WrapMode mode, float fSpeed) { playAnimation(idAnim, mode, fSpeed, 0f); }

        /// <summary>Plays one animation from its start; fFade (the cross-fade time) has nothing to blend here.</summary>
        public void playAnimation(int idAnim, WrapMode mode, float fSpeed, float fFade)
        {
            // Plays a one-item queue: Loop restarts it at its end, and any other mode stops the
            // clock there.
            if (_behaviour != null)
                _behaviour.play(new[] { toAnimId(idAnim) }, 0, mode, fSpeed, false);
        }

        /// <summary>Plays the animations from nStart one after another, then goes back to idle.</summary>
        public void playAnimationsAndReset(int[] idAnims, int nStart, float fFade)
        {
            if (_behaviour == null || idAnims == null || idAnims.Length == 0)
                return;
            // Translates into a new array, so the caller's array is never changed. The behaviour
            // keeps this new array as its queue.
            int[] ids = new int[idAnims.Length];
            for (int i = 0; i < ids.Length; i++)
                ids[i] = toAnimId(idAnims[i]);
            // Runs at speed 1 and returns to idle after the last animation.
            _behaviour.play(ids, nStart, WrapMode.Once, 1f, true);
        }

        public void idle() { playAnimation(IDLE_ANIM, WrapMode.Loop); }

        public void stopAnimation()
        {
            if (_behaviour != null)
                _behaviour.stop();
        }

        public void pauseAnimation(bool bPause)
        {
            // While paused, Update does not advance the clock, so no events fire.
            if (_behaviour != null)
                _behaviour.paused = bPause;
        }

        public void setShader(Shader shader)
        {
            if (_objRoot == null)
                return;
            // Renderer.materials gives each renderer its own material copies, so the new shader
            // does not reach other models sharing the material.
            foreach (Renderer r in _objRoot.GetComponentsInChildren<Renderer>(true))
                foreach (Material m in r.materials)
                    m.shader = shader;
        }

        /// <summary>Tints the model: the vector holds red, green and blue.</summary>
        public void SetColor(Vector3 rgb)
        {
            if (_objRoot == null)
                return;
            foreach (Renderer r in _objRoot.GetComponentsInChildren<Renderer>(true))
                foreach (Material m in r.materials)
                    m.SetColor("_Color", new Color(rgb.x, rgb.y, rgb.z, 1f));
        }

        public void destroy()
        {
            if (_objRoot != null)
                Object.Destroy(_objRoot);
            // Clearing the root lets createModel build the object again later.
            _objRoot = null;
            _behaviour = null;
        }

        public override string ToString() { return "Model " + _idModel; }
    }

    /// <summary>
    /// Runs a model's animation clock on its root object and raises onAnimationEvent(idAnim, name,
    /// null) as each event's time passes.
    /// </summary>
    public class ModelObjectBehaviour : MonoBehaviour
    {
        public delegate void animationEventDelegate(int idAnim, string strEventName, object obj);
        /// <summary>
        /// Raised from Update, in time order, once per event per pass of the animation.
        /// </summary>
        public event animationEventDelegate onAnimationEvent;

        public Model model;
        public bool paused;
        /// <summary>
        /// Update does nothing until play has run, because _bPlaying starts false.
        /// </summary>
        private int[] _queue = new int[0];
        private int _nIndex;
        private WrapMode _mode;
        private float _fSpeed = 1f;
        private bool _bReset;
        private float _fTime;
        private int _nNextEvent;
        private bool _bPlaying;

        public void play(int[] ids, int nStart, WrapMode mode, float fSpeed, bool bReset)
        {
            _queue = ids;
            // Keeps the start index inside the queue, so an out-of-range nStart begins at the
            // first or last animation.
            _nIndex = Mathf.Clamp(nStart, 0, ids.Length - 1);
            _mode = mode;
            _fSpeed = fSpeed;
            _bReset = bReset;
            _fTime = 0f;
            _nNextEvent = 0;
            _bPlaying = true;
        }

        public void stop() { _bPlaying = false; }

        void Update()
        {
            if (!_bPlaying || paused || model == null)
                return;
            int idAnim = _queue[_nIndex];
            // Example: a 0.02 s frame at play speed 2 and animation speed 1.5 moves the clock 0.06
            // s.
            _fTime += Time.deltaTime * _fSpeed * model.getAnimSpeed(idAnim);
            List<ModelAnimationEventData> events = model.getAnimEvents(idAnim);
            // A frame that spans several event times fires all of them, in order.
            while (_nNextEvent < events.Count && events[_nNextEvent].fTime <= _fTime)
            {
                string name = events[_nNextEvent++].strEventName;
                if (onAnimationEvent != null)
                    onAnimationEvent(idAnim, name, null);
                // A handler may have called play, stop or idle. If playing stopped, the queue
                // changed or play reset the clock, this frame ends here, so the new animation's
                // state is not overwritten.
                if (!_bPlaying || _queue.Length == 0 || _queue[_nIndex] != idAnim || _fTime == 0f)
                    return;
            }
            if (_fTime < model.getAnimLength(idAnim))
                return;
            // Time beyond the animation's length is dropped, and the next pass starts at 0.
            _fTime = 0f;
            _nNextEvent = 0;
            // Steps to the next queued animation. After the last one, a reset queue calls idle(),
            // which replaces the queue with a looping idle. Otherwise Loop replays the last
            // animation, and any other mode stops.
            if (_nIndex + 1 < _queue.Length)
                _nIndex++;
            else if (_bReset)
                model.idle();
            else if (_mode != WrapMode.Loop)
                _bPlaying = false;
        }
    }
}

namespace effect
{
    /// <summary>A skill or status effect object placed in the scene, with the handler told when it has loaded.</summary>
    [SLua.CustomLuaClass]
    public class EffectObject
    {
        /// <summary>
        /// Called with the effect object once it has loaded.
        /// </summary>
        public delegate void LoadComplete(EffectObject effect);
    }
}
