/*
 * Lays out clones of a cell template in a grid inside a ScrollRect's content. It either creates
 * one cell per item or keeps a small pool of cells that are reassigned to items as the view
 * scrolls. Awake measures the cell and viewport sizes, and Init must run after it: Init computes
 * rows and columns, picks the mode, sizes the content and creates and places the cells. In pool
 * mode, WrapContent frees cells that leave the view and gives the visible item indices to free
 * cells through GetOneCell, reporting each one through onShowItem. UpdateCells re-reports the
 * visible cells, ScrollTo moves the content to reveal an item, and RePosition lays out existing
 * children from the context menu.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using SLua;
using DG.Tweening;

[CustomLuaClass]
public class GridCellMgr : MonoBehaviour
{
    public Transform cellTemplate;
    /// <summary>
    /// Called as (cell object, item index, pool slot). In create-all mode the last two arguments
    /// are equal.
    /// </summary>
    public OnShowItemDelegate onShowItem;
    public CreateCellType createCellType = CreateCellType.Auto;
    /// <summary>
    /// A zero width or height is replaced by the template's scaled size, floored, in Awake or
    /// RePosition.
    /// </summary>
    public float cell_w = 0;
    public float cell_h = 0;

    public enum CreateCellType
    {
        Auto,           //自动
        UseCellPool,    //使用Celll池，可滚动优化性能（条目多选择）
        CreatAllCell,   //创建全部条目（条目少选择）
    }
    public delegate void OnShowItemDelegate(GameObject item, int wrapIndex, int realIndex);


    private RectTransform mRTrans;
    private ScrollRect mScroll;
    private bool mHorizontal = false;
    /// <summary>
    /// For each pool slot, the item index it currently shows, or -1 when the slot is free.
    /// </summary>
    private int[] mCellIndex;
    private List<Transform> mCellPool = new List<Transform>();
    private int RowCount;
    private int ColumnCount;
    private int RowShow;
    private int ColumnShow;
    /// <summary>
    /// GetOneCell resumes its search for a free slot from here, so slots are handed out
    /// round-robin.
    /// </summary>
    private int usedIndex;
    private int nChildCount;
    /// <summary>
    /// True only while UpdateCells runs, so WrapContent also re-reports cells that already show
    /// their index.
    /// </summary>
    private bool isReshow;
    /// <summary>
    /// Records that Auto was requested, so each later Init chooses the mode again for the new item
    /// count.
    /// </summary>
    private bool mAutoType = false;
    private Vector2 SR_size = Vector2.zero;
    private Vector3[] conners = new Vector3[4];
    private Vector3 tmpCellPos = Vector3.zero;

    void Awake()
    {
        if (cellTemplate == null)
        {
            Debug.LogError("滚动窗口：" + transform.name + " 没有指定Cell模板");
            return;
        }

        // Hides the template so it never shows as an item itself.
        cellTemplate.gameObject.SetActive(false);
        mRTrans = transform.GetComponent<RectTransform>();
        // The parent must carry the ScrollRect, and its horizontal flag decides which axis the
        // grid grows along.
        mScroll = transform.parent.GetComponent<ScrollRect>();
        mHorizontal = mScroll.horizontal;

        RectTransform templateRT = cellTemplate.GetComponent<RectTransform>();
        if (cell_w == 0) cell_w = Mathf.FloorToInt(templateRT.rect.size.x * templateRT.localScale.x);
        if (cell_h == 0) cell_h = Mathf.FloorToInt(templateRT.rect.size.y * templateRT.localScale.y);

        SR_size = transform.parent.GetComponent<RectTransform>().rect.size;
        // Counts whole cells that fit the viewport. Example: a 500x300 viewport with 100x120 cells
        // gives ColumnShow 5 and RowShow 2.
        RowShow = Mathf.FloorToInt(SR_size.y / cell_h);
        ColumnShow = Mathf.FloorToInt(SR_size.x / cell_w);
        // Each count is at least 1, so the divisions in Init never divide by zero.
        RowShow = RowShow != 0 ? RowShow : 1;
        ColumnShow = ColumnShow != 0 ? ColumnShow : 1;

        // A top-left pivot at (-w/2, h/2) puts the content's corner at the viewport's top-left
        // when the viewport's pivot is centred. WrapContent and ScrollTo measure scrolling from
        // this rest position.
        mRTrans.pivot = new Vector2(0, 1);
        mRTrans.localPosition = new Vector3(-SR_size.x / 2, SR_size.y / 2, 0);
    }

    public void Init(int childCount, OnShowItemDelegate onshowitem)
    {
        if (cellTemplate == null)
        {
            return;
        }

        nChildCount = childCount;
        this.onShowItem = onshowitem;
        // Horizontal grids keep a fixed row count and add columns; vertical grids do the opposite.
        // Example: 23 items with ColumnShow 5 give RowCount 5.
        if (mHorizontal)
        {
            RowCount = RowShow;
            ColumnCount = Mathf.CeilToInt((float)childCount / RowShow);
        }
        else
        {
            RowCount = Mathf.CeilToInt((float)childCount / ColumnShow);
            ColumnCount = ColumnShow;
        }

        int cellCount = childCount;
        int showCount, scrollCount;
        if (mAutoType) createCellType = CreateCellType.Auto;
        if (createCellType == CreateCellType.Auto)
        {
            mAutoType = true;
            // Example, vertical: a viewport height of 300 and cell_h 120 give showCount 2. With 23
            // items, scrollCount is 11; that is more than 2 and there are more than 10 items, so
            // UseCellPool is chosen.
            showCount = mHorizontal ? (Mathf.FloorToInt(SR_size.x / cell_w)) : (Mathf.FloorToInt(SR_size.y / cell_h));
            showCount = (showCount != 0 ? showCount : 1);
            scrollCount = childCount / showCount;
            if (scrollCount <= 2 || childCount <= 10)
            {
                createCellType = CreateCellType.CreatAllCell;
            }
            else
            {
                createCellType = CreateCellType.UseCellPool;
            }
        }
        if (createCellType == CreateCellType.UseCellPool)
        {
            // The pool covers the visible lines, rounded up, plus one more, so a partly shown line
            // at each edge can still be filled. With the numbers above that is (3 + 1) × 5 = 20
            // cells.
            if (mHorizontal)
                cellCount = (Mathf.CeilToInt(SR_size.x / cell_w) + 1) * RowShow;
            else
                cellCount = (Mathf.CeilToInt(SR_size.y / cell_h) + 1) * ColumnShow;
            // Never smaller than the existing pool, so mCellIndex has a slot for every pooled cell
            // that WrapContent loops over.
            cellCount = Mathf.Max(cellCount, mCellPool.Count);
        }

        if (mHorizontal)
            mRTrans.sizeDelta = new Vector2(ColumnCount * cell_w, SR_size.y);
        else
            mRTrans.sizeDelta = new Vector2(SR_size.x, RowCount * cell_h);


        if (createCellType == CreateCellType.UseCellPool)
        {
            mCellIndex = new int[cellCount];
            for (int i = 0; i < cellCount; i++)
            {
                mCellIndex[i] = -1;
            }
            // Clearing first keeps repeated Init calls from stacking listeners. The mode check in
            // the listener matters because a later Init may switch to CreatAllCell without
            // removing it.
            mScroll.onValueChanged.RemoveAllListeners();
            mScroll.onValueChanged.AddListener((Vector2 a) => { if (createCellType == CreateCellType.UseCellPool) WrapContent(); });
        }
        if (createCellType == CreateCellType.CreatAllCell)
        {
            for (int k = 0; k < mCellPool.Count; k++)
            {
                mCellPool[k].gameObject.SetActive(false);
            }

            for (int i = mCellPool.Count; i < cellCount; i++)
            {
                Transform cellItem = Instantiate(cellTemplate);
                cellItem.SetParent(transform);
                cellItem.localScale = Vector3.one;
                cellItem.name = "Cell" + i;
                mCellPool.Add(cellItem);
            }

            // Lays items out row by row. Example: item 7 with ColumnCount 5 sits at column 2, row
            // 1 (integer division), giving (2.5 × cell_w, -1.5 × cell_h). Pool cells beyond
            // cellCount stay hidden.
            for (int i = 0; i < cellCount; i++)
            {
                mCellPool[i].gameObject.SetActive(true);
                tmpCellPos.x = cell_w * (0.5f + i % ColumnCount);
                tmpCellPos.y = cell_h * (0.5f + Mathf.Ceil(i / ColumnCount));
                tmpCellPos.y = -tmpCellPos.y;
                mCellPool[i].localPosition = tmpCellPos;
                UpdateItem(mCellPool[i], i, i);
            }
        }
        else
        {
            // Every slot in mCellIndex is free after the reset above, so all cells start hidden
            // and WrapContent activates only the visible ones.
            for (int k = 0; k < mCellPool.Count; k++)
            {
                mCellPool[k].gameObject.SetActive(false);
            }

            for (int i = mCellPool.Count; i < cellCount; i++)
            {
                Transform cellItem = Instantiate(cellTemplate);
                cellItem.SetParent(transform);
                cellItem.localScale = Vector3.one;
                cellItem.name = "Cell" + i;
                cellItem.gameObject.SetActive(false);
                mCellPool.Add(cellItem);
            }

            WrapContent();
        }
    }
    public void UpdateCells()
    {
        // In create-all mode every item is re-reported; in pool mode only the cells now in view
        // are.
        isReshow = true;
        if (createCellType == CreateCellType.CreatAllCell)
        {
            for (int i = 0; i < nChildCount; i++)
            {
                UpdateItem(mCellPool[i], i, i);
            }
        }
        else
        {
            WrapContent();
        }
        isReshow = false;
    }
    public void ResetPosition()
    {
        // Zeroes only the local coordinate along the scroll axis.
        if (mHorizontal)
            transform.localPosition = new Vector3(0, transform.localPosition.y, transform.localPosition.z);
        else
            transform.localPosition = new Vector3(transform.localPosition.x, 0, transform.localPosition.z);
    }


    /// <summary>
    /// Searches from usedIndex to the end, then wraps to the start. If no slot is free it returns
    /// -1 and resets usedIndex to 0.
    /// </summary>
    private int GetOneCell()
    {
        for (int i = usedIndex; i < mCellPool.Count; i++)
        {
            if (mCellIndex[i] == -1)
            {
                usedIndex = i + 1;
                return i;
            }
        }
        for (int i = 0; i < usedIndex; i++)
        {
            if (mCellIndex[i] == -1)
            {
                usedIndex = i + 1;
                return i;
            }
        }
        usedIndex = 0;
        return -1;
    }

    private void WrapContent()
    {
        if (mHorizontal)
        {
            // How far the content has scrolled left from its rest position at -w/2. Example:
            // scrolled 250 with a viewport width of 500 and cell_w 100 gives gridMin 2 and gridMax
            // ceil(750 / 100) - 1 = 7.
            float viewboundsMin = -transform.localPosition.x - SR_size.x / 2;
            if (viewboundsMin < 0) { viewboundsMin = 0; }
            int gridMin = Mathf.FloorToInt(viewboundsMin / cell_w);
            int gridMax = Mathf.CeilToInt((viewboundsMin + SR_size.x) / cell_w) - 1;
            if (gridMax >= ColumnCount) { gridMax = ColumnCount - 1; }
            for (int i = 0; i < mCellPool.Count; i++)
            {
                if (mCellIndex[i] != -1)
                {
                    // An item's column is index % ColumnCount, matching the row-by-row layout, so
                    // cells whose column is outside [gridMin, gridMax] become free.
                    if ((mCellIndex[i] % ColumnCount) < gridMin || (mCellIndex[i] % ColumnCount) > gridMax)
                    {
                        mCellIndex[i] = -1;
                    }
                }
            }
            // Each row's visible indices run from gridMin + row × ColumnCount to gridMax + row ×
            // ColumnCount, clamped to the last item.
            for (int i = 0; i < RowShow; i++)
            {
                int gridMinBegin = gridMin + i * ColumnCount;
                int gridMaxEnd = gridMax + i * ColumnCount;
                if (gridMaxEnd >= nChildCount) { gridMaxEnd = nChildCount - 1; }
                bool isShow = false;
                for (int j = gridMinBegin; j <= gridMaxEnd; j++)
                {
                    isShow = false;
                    // Linear search for a cell already showing item j, so an item is never given
                    // two cells.
                    for (int k = 0; k < mCellPool.Count; k++)
                    {
                        if (mCellIndex[k] == j)
                        {
                            isShow = true;
                            if (isReshow)
                            {
                                UpdateItem(mCellPool[k], j, k);
                            }
                            break;
                        }
                    }

                    if (isShow) { continue; }

                    // If the pool is exhausted, the item is left without a cell on this pass.
                    int cell_index = GetOneCell();
                    if (cell_index != -1)
                    {
                        tmpCellPos.x = cell_w * (0.5f + j % ColumnCount);
                        tmpCellPos.y = cell_h * (0.5f + Mathf.Ceil(j / ColumnCount));
                        tmpCellPos.y = -tmpCellPos.y;
                        mCellPool[cell_index].gameObject.SetActive(true);
                        mCellPool[cell_index].localPosition = tmpCellPos;
                        mCellIndex[cell_index] = j;
                        UpdateItem(mCellPool[cell_index], j, cell_index);
                    }
                }
            }
        }
        else
        {
            // How far the content has scrolled up from its rest position at h/2. Example: scrolled
            // 250 with a viewport height of 300 and cell_h 120 gives rows 2 to 5, then indices 10
            // to 24 with ColumnShow 5, clamped to 22 for 23 items.
            float viewboundsMin = transform.localPosition.y - SR_size.y / 2;
            if (viewboundsMin < 0) { viewboundsMin = 0; }
            int gridMin = Mathf.FloorToInt(viewboundsMin / cell_h);
            int gridMax = Mathf.CeilToInt((viewboundsMin + SR_size.y) / cell_h);
            // gridMax is clamped to RowCount rather than RowCount - 1, because the next line
            // subtracts one after multiplying.
            if (gridMax >= RowCount) { gridMax = RowCount; }
            // In vertical mode ColumnShow equals ColumnCount, so rows convert directly to
            // contiguous item ranges.
            int gridMinBegin = gridMin * ColumnShow;
            int gridMaxEnd = gridMax * ColumnShow - 1;
            if (gridMaxEnd >= nChildCount) { gridMaxEnd = nChildCount - 1; }
            bool isShow = false;
            for (int i = 0; i < mCellPool.Count; i++)
            {
                if (mCellIndex[i] != -1)
                {
                    // Indices are contiguous per row here, so a simple range test frees cells that
                    // left the view.
                    if (mCellIndex[i] < gridMinBegin || mCellIndex[i] > gridMaxEnd)
                    {
                        mCellIndex[i] = -1;
                    }
                }
            }

            for (int j = gridMinBegin; j <= gridMaxEnd; j++)
            {
                isShow = false;
                for (int k = 0; k < mCellPool.Count; k++)
                {
                    if (mCellIndex[k] == j)
                    {
                        isShow = true;
                        if (isReshow)
                        {
                            UpdateItem(mCellPool[k], j, k);
                        }
                        break;
                    }
                }

                if (isShow) { continue; }

                int cell_index = GetOneCell();
                if (cell_index != -1)
                {
                    tmpCellPos.x = cell_w * (0.5f + j % ColumnCount);
                    tmpCellPos.y = cell_h * (0.5f + Mathf.Ceil(j / ColumnCount));
                    tmpCellPos.y = -tmpCellPos.y;
                    mCellPool[cell_index].gameObject.SetActive(true);
                    mCellPool[cell_index].localPosition = tmpCellPos;
                    mCellIndex[cell_index] = j;
                    UpdateItem(mCellPool[cell_index], j, cell_index);
                }
            }
        }

    }


    /// <summary>
    /// Without a callback, placing a cell only moves and activates it.
    /// </summary>
    private void UpdateItem(Transform cellItem, int index, int poolIndex)
    {
        if (onShowItem != null)
        {
            onShowItem(cellItem.gameObject, index, poolIndex);
        }
    }

    public void ScrollTo(int index, bool byAction)
    {
        // ColumnCount is zero before Init has run, and also for a horizontal grid with no items.
        if (ColumnCount == 0)
        {
            return;
        }

        // Starts from the rest position, so only the scroll-axis coordinate is kept or changed and
        // the other axis snaps back to rest.
        Vector3 moveToPos = new Vector3(-SR_size.x / 2, SR_size.y / 2, 0);
        Vector3 curPos = mRTrans.localPosition;

        if (mHorizontal)
        {
            int column = index % ColumnCount;
            // left puts the item's column at the viewport's left edge, and right puts its right
            // edge at the viewport's right edge. Example: width 500, cell_w 100, column 7 gives
            // left -950 and right -550. At rest (-250), the content moves to -550.
            float left = (-SR_size.x / 2) - cell_w * column;
            float right = (SR_size.x / 2) - cell_w * column - cell_w;
            if (left <= curPos.x && curPos.x <= right)
            {
                return;
            }

            if (curPos.x <= left)
            {
                moveToPos.x = left;
            }
            else if (right <= curPos.x)
            {
                moveToPos.x = right;
            }
        }
        else
        {
            // top puts the row at the viewport's top, and bottom puts its lower edge at the
            // viewport's bottom. Example: height 300, cell_h 120, row 4 gives top 630 and bottom
            // 450. At rest (150), the content moves to 450.
            int row = Mathf.FloorToInt(index / ColumnCount);
            float top = (SR_size.y / 2) + (cell_h * row);
            float bottom = ((-SR_size.y / 2) + (cell_h * row)) + cell_h;
            if (bottom <= curPos.y && curPos.y <= top)
            {
                return;
            }

            if (curPos.y <= bottom)
            {
                moveToPos.y = bottom;
            }
            else if (top <= curPos.y)
            {
                moveToPos.y = top;
            }
        }
        // With byAction, the content moves over 0.3 seconds through DOTween; otherwise it jumps
        // straight there.
        if (byAction)
        {
            DOTweenAnimation doTween = gameObject.GetComponent<DOTweenAnimation>();
            if (doTween == null)
                doTween = gameObject.AddComponent<DOTweenAnimation>();
            else
                doTween.DOKill();
            mRTrans.DOLocalMove(moveToPos, 0.3f);
        }
        else
        {
            mRTrans.localPosition = moveToPos;
        }
    }

    /// <summary>
    /// Lays out the children already under this object, not pooled clones, using the same geometry
    /// as Awake and Init. cellTemplate is still read for the cell size.
    /// </summary>
    [ContextMenu("RePosition")]
    public virtual void RePosition()
    {
        mScroll = transform.parent.GetComponent<ScrollRect>();
        if (mScroll == null)
        {
            Debug.LogError("GridCellMgr必需加在ScrollRect的子结点上");
            return;
        }
        if (transform.childCount == 0)
        {
            return;
        }

        // A local count that shadows the field, so the nChildCount used by Init and WrapContent is
        // left unchanged.
        int nChildCount = transform.childCount;
        mRTrans = transform.GetComponent<RectTransform>();
        mHorizontal = mScroll.horizontal;

        RectTransform templateRT = cellTemplate.GetComponent<RectTransform>();
        if (cell_w == 0) cell_w = Mathf.FloorToInt(templateRT.rect.size.x * templateRT.localScale.x);
        if (cell_h == 0) cell_h = Mathf.FloorToInt(templateRT.rect.size.y * templateRT.localScale.y);

        SR_size = transform.parent.GetComponent<RectTransform>().rect.size;
        RowShow = Mathf.FloorToInt(SR_size.y / cell_h);
        ColumnShow = Mathf.FloorToInt(SR_size.x / cell_w);
        RowShow = RowShow != 0 ? RowShow : 1;
        ColumnShow = ColumnShow != 0 ? ColumnShow : 1;

        mRTrans.pivot = new Vector2(0, 1);
        mRTrans.localPosition = new Vector3(-SR_size.x / 2, SR_size.y / 2, 0);

        if (mHorizontal)
        {
            RowCount = RowShow;
            ColumnCount = Mathf.CeilToInt((float)nChildCount / RowShow);
        }
        else
        {
            RowCount = Mathf.CeilToInt((float)nChildCount / ColumnShow);
            ColumnCount = ColumnShow;
        }

        if (mHorizontal)
            mRTrans.sizeDelta = new Vector2(ColumnCount * cell_w, SR_size.y);
        else
            mRTrans.sizeDelta = new Vector2(SR_size.x, RowCount * cell_h);

        for (int i = 0; i < transform.childCount; i++)
        {
            Transform child = transform.GetChild(i);
            tmpCellPos.x = cell_w * (0.5f + i % ColumnCount);
            tmpCellPos.y = cell_h * (0.5f + Mathf.Ceil(i / ColumnCount));
            tmpCellPos.y = -tmpCellPos.y;
            child.localPosition = tmpCellPos;
        }
    }
}
