/*
 * Reports upward drags and left-button presses on a UI object to Lua-assignable delegates, passing
 * the object itself. OnBeginDrag records the start position. OnDrag marks the drag valid while the
 * pointer is more than offSet_Y pixels above that start. OnEndDrag and OnPointerUp read that
 * shared flag: the end callback fires only for a valid drag, the up callback only when it was not
 * valid. OnPointerDown clears the flag for each new left press.
 */
using UnityEngine;
using DG.Tweening;
using LuaInterface;
using UnityEngine.EventSystems;
using SLua;

[CustomLuaClass]
public class DragMon : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler, IPointerUpHandler, IPointerDownHandler
{
    public delegate void OnDragDelegate(GameObject startObj);
    private bool valid = false;//是否拉取成功
    public float offSet_Y = 0;
    public OnDragDelegate onBeginDrag;
    public OnDragDelegate onDrag;
    public OnDragDelegate onEndDrag;
    public OnDragDelegate onUp;
    public OnDragDelegate onPress;
    private Vector2 mBeginDrag_Position = Vector2.zero;
    private Vector2 mEndDrag_Position = Vector2.zero;

    public void OnBeginDrag(PointerEventData eventData)
    {
        mBeginDrag_Position = eventData.position;
        if (onBeginDrag != null )
        {
            onBeginDrag(gameObject);
        }
    }

    public void OnDrag(PointerEventData eventData)
    {
        // Example: start y=100, offSet_Y=50; at y=160 the difference of 60 exceeds 50, so onDrag
        // fires, while at y=140 the flag turns false again.
        if (eventData.position.y - mBeginDrag_Position.y > offSet_Y)
        {
            if (onDrag != null)
            {
                onDrag(gameObject);
            }
            valid = true;
        }
        else
        {
            valid = false;
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        mEndDrag_Position = eventData.position;
        // Fires only when the final drag position was past the threshold.
        if (onEndDrag != null && valid)
        {
            onEndDrag(gameObject);
        }
    }
    public void OnPointerUp(PointerEventData eventData)
    {
        if (onUp != null && eventData.button == PointerEventData.InputButton.Left && valid == false)
        {
            onUp(gameObject);            
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (eventData.button == PointerEventData.InputButton.Left)
        {
            valid = false;
        }
        if (onPress != null && eventData.button == PointerEventData.InputButton.Left)
        {
            onPress(gameObject);
        }
    }
}
