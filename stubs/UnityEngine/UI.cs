// Stand-in for the Unity engine: uGUI components (UnityEngine.UI) and UnityEngine.Events, holding the values the game reads back.
// Graphics build their mesh (a quad over their rect, then each IMeshModifier on the object) once a frame when dirty, and hand it to their CanvasRenderer.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase
    {
        protected readonly List<Delegate> m_listeners = new List<Delegate>();
        public void RemoveAllListeners() { m_listeners.Clear(); }
    }
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) { m_listeners.Add(call); }
        public void RemoveListener(UnityAction call) { m_listeners.Remove(call); }
        public void Invoke() { foreach (UnityAction a in m_listeners.ToArray()) a(); }
    }
    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) { m_listeners.Add(call); }
        public void Invoke(T0 arg0) { foreach (UnityAction<T0> a in m_listeners.ToArray()) a(arg0); }
    }
}

namespace UnityEngine.EventSystems
{
    public partial class UIBehaviour : MonoBehaviour
    {
        public virtual bool IsActive() { return isActiveAndEnabled; }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;
    using UnityEngine.EventSystems;

    public enum CanvasUpdate { Prelayout = 0, Layout = 1, PostLayout = 2, PreRender = 3, LatePreRender = 4 }
    public interface ICanvasElement
    {
        void Rebuild(CanvasUpdate executing);
        Transform transform { get; }
    }
    public interface IMeshModifier { void ModifyMesh(VertexHelper verts); }
    public interface IClippable { }
    public interface IMaskable { }
    public interface IMaterialModifier { }
    public interface ILayoutElement { }

    /// <summary>Elements waiting for a rebuild; rebuilt once a frame, after Update.</summary>
    public static class CanvasUpdateRegistry
    {
        static readonly List<ICanvasElement> s_dirty = new List<ICanvasElement>();
        static CanvasUpdateRegistry()
        {
            Engine.OnUpdate += PerformUpdate;
            Engine.OnReset += s_dirty.Clear;
        }
        public static void RegisterCanvasElementForGraphicRebuild(ICanvasElement element) { if (!s_dirty.Contains(element)) s_dirty.Add(element); }
        static void PerformUpdate()
        {
            ICanvasElement[] batch = s_dirty.ToArray();
            s_dirty.Clear();
            // Only the PreRender stage runs here, and there are no layout rebuilds; Unity runs
            // graphic rebuilds for PreRender and then LatePreRender, after its layout rebuilds.
            foreach (ICanvasElement e in batch)
                if (e is UIBehaviour b && b && b.IsActive()) e.Rebuild(CanvasUpdate.PreRender);
        }
    }

    public partial class Graphic : UIBehaviour, ICanvasElement
    {
        static Material s_defaultMaterial;
        [SerializeField] Color m_Color = Color.white;
        [SerializeField] protected Material m_Material;
        bool m_vertsDirty, m_materialDirty;
        public virtual Color color { get { return m_Color; } set { if (m_Color == value) return; m_Color = value; SetVerticesDirty(); } }
        [field: SerializeField] public virtual bool raycastTarget { get; set; } = true;
        public static Material defaultGraphicMaterial { get { return s_defaultMaterial ?? (s_defaultMaterial = new Material(Shader.Find("UI/Default"))); } }
        public virtual Material material { get { return m_Material ?? defaultGraphicMaterial; } set { if (m_Material == value) return; m_Material = value; SetMaterialDirty(); } }
        /// <summary>
        /// Null in this stub; Unity's Graphic gives its white texture here.
        /// </summary>
        public virtual Texture mainTexture { get { return null; } }
        public RectTransform rectTransform { get { return transform as RectTransform; } }
        public CanvasRenderer canvasRenderer { get { return GetComponent<CanvasRenderer>() ?? gameObject.AddComponent<CanvasRenderer>(); } }
        public Canvas canvas { get { return GetComponentInParent<Canvas>(); } }
        protected bool useLegacyMeshGeneration { get; set; }

        protected virtual void OnEnable() { SetAllDirty(); }
        public virtual void SetAllDirty() { SetVerticesDirty(); SetMaterialDirty(); }
        public virtual void SetVerticesDirty() { m_vertsDirty = true; CanvasUpdateRegistry.RegisterCanvasElementForGraphicRebuild(this); }
        public virtual void SetMaterialDirty() { m_materialDirty = true; CanvasUpdateRegistry.RegisterCanvasElementForGraphicRebuild(this); }

        public virtual void Rebuild(CanvasUpdate update)
        {
            if (canvasRenderer.cull || update != CanvasUpdate.PreRender) return;
            if (m_vertsDirty) UpdateGeometry();
            if (m_materialDirty) canvasRenderer.SetMaterial(material, mainTexture);
            m_vertsDirty = m_materialDirty = false;
        }
        protected virtual void UpdateGeometry()
        {
            var vh = new VertexHelper();
            OnPopulateMesh(vh);
            foreach (IMeshModifier modifier in GetComponents<IMeshModifier>())
                if (!(modifier is Behaviour b) || b.isActiveAndEnabled) modifier.ModifyMesh(vh);
            var mesh = new Mesh();
            vh.FillMesh(mesh);
            canvasRenderer.SetMesh(mesh);
        }
        /// <summary>One quad over the rect, in the graphic's colour.</summary>
        protected virtual void OnPopulateMesh(VertexHelper vh)
        {
            Rect r = rectTransform != null ? rectTransform.rect : new Rect(0f, 0f, 0f, 0f);
            Color32 c = color;
            vh.Clear();
            vh.AddVert(new Vector3(r.xMin, r.yMin), c, new Vector2(0f, 0f));
            vh.AddVert(new Vector3(r.xMin, r.yMax), c, new Vector2(0f, 1f));
            vh.AddVert(new Vector3(r.xMax, r.yMax), c, new Vector2(1f, 1f));
            vh.AddVert(new Vector3(r.xMax, r.yMin), c, new Vector2(1f, 0f));
            vh.AddTriangle(0, 1, 2);
            vh.AddTriangle(2, 3, 0);
        }
    }
    public partial class MaskableGraphic : Graphic, IClippable, IMaskable, IMaterialModifier { }
    public partial class Text : MaskableGraphic, ILayoutElement
    {
        /// <summary>
        /// In Unity, setting the text turns null into an empty string and sets the vertices and
        /// layout dirty; this stub stores the value as given and marks nothing dirty.
        /// </summary>
        [field: SerializeField] public virtual string text { get; set; } = "";
        [field: SerializeField] public int fontSize { get; set; } = 14;
    }
    public partial class Image : MaskableGraphic, ILayoutElement
    {
        [field: SerializeField] public Sprite sprite { get; set; }
        /// <summary>
        /// Unity clamps fillAmount to 0 to 1 and sets the vertices dirty; this stub stores any
        /// value as given.
        /// </summary>
        [field: SerializeField] public float fillAmount { get; set; } = 1f;
    }
    public partial class RawImage : MaskableGraphic
    {
        [field: SerializeField] public Texture texture { get; set; }
    }

    public abstract partial class BaseMeshEffect : UIBehaviour, IMeshModifier
    {
        protected Graphic graphic { get { return GetComponent<Graphic>(); } }
        protected virtual void OnEnable() { if (graphic != null) graphic.SetVerticesDirty(); }
        protected virtual void OnDisable() { if (graphic != null) graphic.SetVerticesDirty(); }
        public virtual void ModifyMesh(VertexHelper vh) { }
    }

    /// <summary>The vertices and triangles of a UI mesh while it is built.</summary>
    public class VertexHelper : IDisposable
    {
        readonly List<UIVertex> m_verts = new List<UIVertex>();
        readonly List<int> m_indices = new List<int>();
        public void Clear() { m_verts.Clear(); m_indices.Clear(); }
        public void AddVert(Vector3 position, Color32 color, Vector2 uv0) { m_verts.Add(new UIVertex { position = position, color = color, uv0 = uv0, normal = Vector3.back }); }
        public void AddTriangle(int idx0, int idx1, int idx2) { m_indices.Add(idx0); m_indices.Add(idx1); m_indices.Add(idx2); }
        /// <summary>The mesh as a flat triangle list: three vertices a triangle.</summary>
        public void GetUIVertexStream(List<UIVertex> stream) { stream.Clear(); foreach (int i in m_indices) stream.Add(m_verts[i]); }
        public void AddUIVertexTriangleStream(List<UIVertex> verts) { foreach (UIVertex v in verts) { m_indices.Add(m_verts.Count); m_verts.Add(v); } }
        public void FillMesh(Mesh mesh)
        {
            mesh.Clear();
            mesh.vertices = m_verts.ConvertAll(v => v.position).ToArray();
            mesh.normals = m_verts.ConvertAll(v => v.normal).ToArray();
            mesh.colors32 = m_verts.ConvertAll(v => v.color).ToArray();
            mesh.uv = m_verts.ConvertAll(v => v.uv0).ToArray();
            mesh.triangles = m_indices.ToArray();
        }
        public void Dispose() { Clear(); }
    }

    public partial class Selectable : UIBehaviour
    {
        [field: SerializeField] public bool interactable { get; set; } = true;
        /// <summary>
        /// Every CanvasGroup above counts here, while Unity stops walking up at the first group
        /// with ignoreParentGroups set. Unity also caches the result when a group changes, rather
        /// than checking on each call.
        /// </summary>
        public virtual bool IsInteractable() { return interactable && GetComponentsInParent<CanvasGroup>().All(g => g.interactable); }
    }
    public partial class Button : Selectable, IPointerClickHandler, ISubmitHandler
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
        public virtual void OnPointerClick(PointerEventData eventData) { if (eventData.button == PointerEventData.InputButton.Left) Press(); }
        public virtual void OnSubmit(BaseEventData eventData) { Press(); }
        void Press() { if (IsActive() && IsInteractable()) onClick.Invoke(); }
    }
    public partial class Slider : Selectable
    {
        public class SliderEvent : UnityEvent<float> { }
        [SerializeField] float m_value;
        /// <summary>
        /// In Unity, changing either bound clamps value again and reports any change; in this stub
        /// the bounds take effect only on the next set of value.
        /// </summary>
        [field: SerializeField] public float minValue { get; set; } = 0f;
        [field: SerializeField] public float maxValue { get; set; } = 1f;
        [field: SerializeField] public bool wholeNumbers { get; set; }
        public SliderEvent onValueChanged { get; } = new SliderEvent();
        public float value
        {
            get { return m_value; }
            set
            {
                float v = Mathf.Clamp(value, minValue, maxValue);
                if (wholeNumbers) v = Mathf.Round(v);
                if (v == m_value) return;
                m_value = v;
                onValueChanged.Invoke(v);
            }
        }
    }
    /// <summary>A click opens the list of options, one item below another under the dropdown (and written to the log, as
    /// there is no screen); a click on an item chooses it and closes the list.</summary>
    public partial class Dropdown : Selectable, IPointerClickHandler
    {
        [Serializable]
        public class OptionData
        {
            public OptionData() { }
            public string text { get; set; }
        }
        public class DropdownEvent : UnityEvent<int> { }
        [SerializeField] int m_Value;
        [field: SerializeField] public List<OptionData> options { get; set; } = new List<OptionData>();
        public DropdownEvent onValueChanged { get; set; } = new DropdownEvent();
        /// <summary>The chosen option's index, kept within the options; a change is reported to onValueChanged.</summary>
        public int value
        {
            get { return m_Value; }
            set
            {
                if (value == m_Value || options.Count == 0) return;
                m_Value = Mathf.Clamp(value, 0, options.Count - 1);
                onValueChanged.Invoke(m_Value);
            }
        }
        GameObject m_List;

        public virtual void OnPointerClick(PointerEventData eventData) { if (IsActive() && IsInteractable()) Show(); }
        /// <summary>Opens the list on top of the dropdown's canvas (its root's last child): items of the dropdown's size, placed under it.</summary>
        public void Show()
        {
            Hide();
            Debug.Log("Dropdown " + name + ": " + string.Join(", ", options.Select((o, i) => i + " " + o.text)));
            m_List = new GameObject("Dropdown List", typeof(RectTransform));
            m_List.transform.SetParent(transform.root, false);
            RectTransform rt = (RectTransform)transform;
            for (int i = 0; i < options.Count; i++)
            {
                var item = new GameObject("Item " + i + ": " + options[i].text, typeof(RectTransform), typeof(Image), typeof(DropdownItem));
                item.transform.SetParent(m_List.transform, false);
                ((RectTransform)item.transform).sizeDelta = rt.sizeDelta;
                item.transform.position = rt.position - new Vector3(0f, rt.sizeDelta.y * (i + 1), 0f);
                item.GetComponent<DropdownItem>().m_Dropdown = this;
                item.GetComponent<DropdownItem>().m_Choice = i;
            }
        }
        public void Hide() { if (m_List != null) Destroy(m_List); m_List = null; }

        public class DropdownItem : MonoBehaviour, IPointerClickHandler
        {
            internal Dropdown m_Dropdown;
            internal int m_Choice;
            public virtual void OnPointerClick(PointerEventData eventData) { m_Dropdown.value = m_Choice; m_Dropdown.Hide(); }
        }
    }
    /// <summary>Takes the text typed (Input.inputString) while it is the event system's selected object, that is since a press on it.</summary>
    public partial class InputField : Selectable, ISelectHandler
    {
        public delegate char OnValidateInput(string text, int charIndex, char addedChar);
        [SerializeField] string m_Text = "";
        /// <summary>The text, shown by the text component.</summary>
        public string text { get { return m_Text; } set { m_Text = value; if (textComponent != null) textComponent.text = value; } }
        [field: SerializeField] public Text textComponent { get; set; }
        public bool isFocused { get { return EventSystem.current != null && EventSystem.current.currentSelectedGameObject == gameObject; } }
        public virtual void OnSelect(BaseEventData eventData) { }
        /// <summary>
        /// Unity's field edits from key events, with caret, backspace and character limit, and
        /// reports changes; this stub only appends what Input.inputString holds and raises no
        /// event.
        /// </summary>
        protected virtual void Update() { if (isFocused && Input.inputString.Length > 0 && IsInteractable()) text += Input.inputString; }
    }

    /// <summary>Scrolls its content by pointer drags; reports each move of the content to onValueChanged after Update.</summary>
    public partial class ScrollRect : UIBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        public class ScrollRectEvent : UnityEvent<Vector2> { }
        [field: SerializeField] public RectTransform content { get; set; }
        [field: SerializeField] public bool horizontal { get; set; } = true;
        [field: SerializeField] public bool vertical { get; set; } = true;
        public ScrollRectEvent onValueChanged { get; set; } = new ScrollRectEvent();
        Vector2 m_PointerStart, m_ContentStart, m_PrevPosition;
        bool m_HasPrev;

        RectTransform viewRect { get { return (RectTransform)transform; } }
        /// <summary>How far the view has moved over the content, 0 to 1 on each axis; setting it moves the content.</summary>
        public Vector2 normalizedPosition
        {
            get { return new Vector2(horizontalNormalizedPosition, verticalNormalizedPosition); }
            set { horizontalNormalizedPosition = value.x; verticalNormalizedPosition = value.y; }
        }
        public float horizontalNormalizedPosition { get { return GetNormalized(0); } set { SetNormalized(0, value); } }
        public float verticalNormalizedPosition { get { return GetNormalized(1); } set { SetNormalized(1, value); } }
        // The view's lower edge less the content's, over how far the content can move (0 when it fits).
        float Moved(int axis) { return viewRect.rect.min[axis] - content.rect.min[axis] - content.localPosition[axis]; }
        float Range(int axis) { return content.rect.size[axis] - viewRect.rect.size[axis]; }
        float GetNormalized(int axis) { return Range(axis) <= 0f ? 0f : Moved(axis) / Range(axis); }
        void SetNormalized(int axis, float value)
        {
            Vector3 pos = content.localPosition;
            pos[axis] += Moved(axis) - value * Mathf.Max(0f, Range(axis));
            content.localPosition = pos;
        }

        public virtual void OnBeginDrag(PointerEventData eventData)
        {
            // A drag with any button starts here, even when the component is inactive; Unity's
            // ScrollRect ignores drags made with a button other than the left and drags while it
            // is inactive.
            if (content == null) return;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(viewRect, eventData.position, eventData.pressEventCamera, out m_PointerStart);
            m_ContentStart = content.localPosition;
        }
        public virtual void OnDrag(PointerEventData eventData)
        {
            Vector2 local;
            if (content == null || !RectTransformUtility.ScreenPointToLocalPointInRectangle(viewRect, eventData.position, eventData.pressEventCamera, out local)) return;
            // The content follows the pointer with no limit, inertia or elasticity, whereas
            // Unity's default elastic movement pulls the content back within the view.
            Vector2 pos = m_ContentStart + (local - m_PointerStart);
            if (!horizontal) pos.x = m_ContentStart.x;
            if (!vertical) pos.y = m_ContentStart.y;
            content.localPosition = new Vector3(pos.x, pos.y, content.localPosition.z);
        }
        public virtual void OnEndDrag(PointerEventData eventData) { }

        protected virtual void LateUpdate()
        {
            if (content == null) return;
            Vector2 pos = content.localPosition;
            if (m_HasPrev && pos != m_PrevPosition) onValueChanged.Invoke(normalizedPosition);
            m_PrevPosition = pos;
            m_HasPrev = true;
        }
    }
}
