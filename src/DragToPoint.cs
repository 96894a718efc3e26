/*
 * Moves a Target object to follow the pointer while a drag stays inside a bounding RectTransform,
 * and forwards drag begin, move and end to Lua-assignable delegates. Start first shrinks that
 * bounding rectangle by half of this object's own size and then adds a calibration offset.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using SLua;

[CustomLuaClass]
public class DragToPoint : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler {

    public GameObject Target;
    public RectTransform RectTransform;
    public Vector2 calibration = Vector2.zero;
    public delegate void OnDragDelegate(GameObject startObj);
    public OnDragDelegate onBeginDrag;
    public OnDragDelegate onDrag;
    public OnDragDelegate onEndDrag;

    void Start() {
        RectTransform ownRect = base.gameObject.GetComponent<RectTransform>();
        if (ownRect != null)
        {
            // Example: bounds 400x300, own size 100x50 and zero calibration give 350x275; this
            // edits the referenced RectTransform itself.
            RectTransform.sizeDelta = RectTransform.sizeDelta - ownRect.sizeDelta/2 + calibration;
        }
    }
	
    public void OnBeginDrag(PointerEventData eventData) 
    {
        if (onBeginDrag != null)
        {
            onBeginDrag(gameObject);
        }
    }
	
	public void OnDrag(PointerEventData eventData) {
		// Pointer positions outside the rectangle are ignored, leaving Target where it was and
		// skipping onDrag.
		if(RectTransformUtility.RectangleContainsScreenPoint(RectTransform, eventData.position, eventData.pressEventCamera))   
        {   
            Vector3 globalMousePos;   
            RectTransformUtility.ScreenPointToWorldPointInRectangle(RectTransform, eventData.position, eventData.pressEventCamera, out globalMousePos);
            Target.transform.position = globalMousePos;

            if(onDrag != null)
            {
                onDrag(gameObject);            
            }
        } 
    }
	
    public void OnEndDrag(PointerEventData eventData) 
    {
        if (onEndDrag != null)
        {
            onEndDrag(gameObject);
        }
    }
}
