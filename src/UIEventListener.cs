using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Reports pointer events on a UI object to script delegates; Get finds the listener on an object or adds one.
/// </summary>
public class UIEventListener : MonoBehaviour, IPointerEnterHandler
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void InputOnEndEdit(string text);
    public delegate void InputOnEndEditWithData(string text, object data);
    public delegate void InputOnEndEditWithObj(GameObject go, string text);
    public delegate void SliderValueChanged(float value);

    public VoidDelegate onHover;

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        return listener != null ? listener : go.AddComponent<UIEventListener>();
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        if (onHover != null)
            onHover(gameObject);
    }
}
