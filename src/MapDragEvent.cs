/*
 * Lets a UI element be dragged as a ghost. When a drag begins, cellShow is shown and then moved
 * with the pointer, keeping the grab offset. When the drag ends, the object dropped on is reported
 * through delegates. A click made while no drag is active rotates the element 90 degrees about z.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UI;
using DG.Tweening;

public class MapDragEvent : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    public delegate void OnDragDelegate(GameObject startObj);
    public delegate void OnDragEndDelegate(GameObject startObj, GameObject endObj);

    public float setAlpha = 1f;

    public bool bFindParent = true;

    private RectTransform rt;
    private Vector3 offSet;
    public GameObject cellShow;

    public OnDragDelegate onBeginDrag;
    public OnDragDelegate onDrag;
    public OnDragEndDelegate onEndDrag;

    Button clickBtn;

    bool isDraging = false;

    void Start()
    {
        // The parent's rect is the plane used to turn screen points into world points in every
        // drag phase.
        rt = this.transform.parent as RectTransform;

        clickBtn = GetComponent<Button>();
        if (clickBtn)
            clickBtn.onClick.AddListener(() =>
            {
                // Skips the rotation while a drag is in progress.
                if (this.isDraging)
                    return;
                Vector3 vec = this.transform.localEulerAngles;
                this.transform.localEulerAngles = new Vector3(vec.x, vec.y, vec.z + 90);
            });
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        isDraging = true;

        Vector3 pointWorldPos;
        RectTransformUtility.ScreenPointToWorldPointInRectangle(rt, eventData.position, eventData.pressEventCamera, out pointWorldPos);
        // The offset from the pointer to the element at grab time, so the ghost keeps the same
        // relative position instead of jumping its pivot to the pointer.
        offSet = transform.position - pointWorldPos;

        if (cellShow != null)
        {
            cellShow.SetActive(true);

            // Needs a CanvasGroup on cellShow.
            cellShow.GetComponent<CanvasGroup>().alpha = setAlpha;
        }

        if (onBeginDrag != null)
            onBeginDrag(gameObject);
    }

    public void OnDrag(PointerEventData eventData)
    {
        Vector3 pointWorldPos;
        RectTransformUtility.ScreenPointToWorldPointInRectangle(rt, eventData.position, eventData.pressEventCamera, out pointWorldPos);

        if (cellShow != null)
            cellShow.transform.position = pointWorldPos + offSet;

        if (onDrag != null)
            onDrag(gameObject);
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        isDraging = false;

        GameObject targetObj = null;
        // With bFindParent the target is the parent of the object hit, such as a slot that holds
        // the hit image; when nothing is hit it stays null.
        if (bFindParent)
        {
            RaycastResult raycast = eventData.pointerCurrentRaycast;
            if (raycast.gameObject != null)
                targetObj = raycast.gameObject.transform.parent.gameObject;
        }
        else
        {
            targetObj = eventData.pointerCurrentRaycast.gameObject;
        }
        if (onEndDrag != null)
            onEndDrag(gameObject, targetObj);
    }
}
