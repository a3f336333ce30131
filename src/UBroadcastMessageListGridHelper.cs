/*
 * Keeps a vertical NGUI list light by giving pooled item objects only to the rows near the panel's
 * clip window, and has a caller-supplied callback fill each row. Init reads the grid cell height
 * and the panel clip region once, and from them works out how many rows fit. UpdateGridPosition
 * turns the current clip y into a row range. It frees rows that left that range and allocates or
 * reuses objects for rows inside it. ChangePosition scrolls the panel to a row and sets a flag so
 * that the next Update call redraws. DrawObj, keyed by row index, records which pooled object
 * shows which row.
 */
using System.Collections.Generic;
using System.Linq;
using Protocol;
using UnityEngine;

public class UBroadcastMessageListGridHelper
{
    /// <summary>
    /// Fills itemObj for row index. Returning false means the row has nothing to show, so the
    /// helper returns the object to the pool and drops the row from DrawObj.
    /// </summary>
    public delegate bool UpdateItemFunc(int index, GameObject itemObj, bool forceUpdate);
    bool IsFirstDraw = true;

    /// <summary>
    /// Row range drawn by the previous UpdateGridPosition call. It stays -1 until the first draw,
    /// when the release loop has nothing to free.
    /// </summary>
    int LastDrawMinY = -1;
    int LastDrawMaxY = -1;

    /// <summary>
    /// Starts true so that the first Update call draws even though no scroll has happened.
    /// </summary>
    bool RepositionNow = true;


    public UBroadcastMessageListGridHelper() { }

    UpdateItemFunc FuncUpdateItem;
    GameObject PanelObject;
    GameObject GridObject;
    GameObject ItemObject;

    UIGrid GridScript;
    UIPanel PanelScript;

    int DrawCount;
    float ItemHeight;

    Vector3 PanelFirstPos;

    UObjectPool PoolItemObj = new UObjectPool();
    Dictionary<int, GameObject> DrawObj = new Dictionary<int, GameObject>();

    Vector2 BaseClipOffset;
    Vector4 BaseClip;

    public void Init(GameObject objPanel, GameObject objRootGrid, GameObject objItem, UpdateItemFunc funcUpdateItem)
    {
        FuncUpdateItem = funcUpdateItem;
        PanelObject = objPanel;
        GridObject = objRootGrid;
        ItemObject = objItem;
        GridScript = GridObject.GetComponent<UIGrid>();
        PanelScript = PanelObject.GetComponent<UIPanel>();

        ItemHeight = GridScript.cellHeight;
        BaseClip = PanelScript.finalClipRegion;

        // Counts whole rows that fit in the clip height, truncated: a 400-high clip with 96-high
        // cells gives 4.
        DrawCount = (int)(BaseClip.w / ItemHeight);

        PanelFirstPos = PanelObject.transform.localPosition;

        PoolItemObj.Init(GridObject, ItemObject, 4);

        // Kept so that ChangePosition can put the clip offset back to its starting value after
        // moving the panel.
        BaseClipOffset = PanelScript.clipOffset;
    }

    public void Clear()
    {
        if (PoolItemObj != null)
            PoolItemObj.DeactiveAll();
    }

    public void Update()
    {
        if (RepositionNow)
        {
            UpdateGridPosition();
            RepositionNow = false;
        }
    }

    public void UpdateGridPosition()
    {
        if (PanelObject == null)
            return;

        float ClipY = PanelScript.finalClipRegion.y;
        // Negates the clip centre y and divides by the row height, truncating: y = -480 with
        // 96-high cells gives row 5.
        int SelectedIndex = (int)(-ClipY / ItemHeight);

        int DrawAddCount = 3;

        // Three extra rows are drawn on each side. With row 5 and DrawCount 4 the range is 2..12.
        // Only the lower bound is clamped, so the callback sees every index up to DrawMaxY.
        int DrawMinY = SelectedIndex - DrawAddCount;
        int DrawMaxY = SelectedIndex + DrawCount + DrawAddCount;

        if (DrawMinY < 0)
        {
            DrawMinY = 0;
        }

        List<int> arrReliveIndex = new List<int>();
        List<int> arrNewIndex = new List<int>();

        #region 생성
        if (IsFirstDraw)
        {
            IsFirstDraw = false;

            for (int j = DrawMinY; j <= DrawMaxY; j++)
            {
                arrNewIndex.Add(j);
            }
        }
        else
        {
            // The whole new range is listed again; rows already drawn keep their objects through
            // the DrawObj lookup below.
            for (int j = DrawMinY; j <= DrawMaxY; j++)
            {
                arrNewIndex.Add(j);
            }

            // Releases rows drawn last time that fall outside the new range. With last 2..12 and
            // new 5..15, rows 2, 3 and 4 go back to the pool.
            for (int j = LastDrawMinY; j <= LastDrawMaxY; j++)
            {
                if (j < DrawMinY || j > DrawMaxY)
                {
                    arrReliveIndex.Add(j);
                }
            }
        }

        // 이전 Limit에서 새로운 Item으로 변경되었다.
        for (int i = 0; i < arrReliveIndex.Count; i++)
        {
            int k = arrReliveIndex[i];
            // A row can be absent here because its callback returned false on an earlier pass.
            if (DrawObj.ContainsKey(k) == false)
            {
                continue;
            }

            PoolItemObj.FreeItem(DrawObj[k]);
            DrawObj.Remove(k);
        }

        // 생성된다.
        for (int i = 0; i < arrNewIndex.Count; i++)
        {
            int k = arrNewIndex[i];
            GameObject obj = null;

            // Rows still in range keep their object; only rows without one take an object from the
            // pool.
            if (DrawObj.TryGetValue(k, out obj) == false)
            {
                obj = PoolItemObj.AllocItem();
            }

            // If the pool gives no object, the row is skipped on this pass.
            if (obj == null)
                continue;

            if (FuncUpdateItem != null)
            {
                if (FuncUpdateItem(k, obj, false) == false)
                {
                    PoolItemObj.FreeItem(obj);
                    if (DrawObj.ContainsKey(k))
                        DrawObj.Remove(k);

                    continue;
                }
                else
                {
                    // A reused object that is inactive is passed to ReallocItem before it is
                    // positioned.
                    if (!NGUITools.GetActive(obj))
                        PoolItemObj.ReallocItem(obj);
                }
            }

            // Rows stack downward from the grid origin: row 3 with 96-high cells sits at y = -288.
            obj.transform.localPosition = new Vector3(0.0f, -ItemHeight * k, 0.0f);

            if (DrawObj.ContainsKey(k) == false)
                DrawObj.Add(k, obj);
        }
        #endregion

        LastDrawMinY = DrawMinY;
        LastDrawMaxY = DrawMaxY;
    }

    /// <summary>
    /// Returns the live dictionary, not a copy, so changes made by a caller alter which rows the
    /// helper thinks are drawn.
    /// </summary>
    public Dictionary<int, GameObject> GetDrawContainer()
    {
        return DrawObj;
    }

    public void RefreshAll()
    {
        // 복사
        List<int> LstIdx = DrawObj.Keys.ToList();

        // Iterates a snapshot of the keys because rows can be removed from DrawObj inside the
        // loop.
        foreach (int Idx in LstIdx)
        {
            if (FuncUpdateItem != null)
            {
                if (FuncUpdateItem(Idx, DrawObj[Idx], true) == false)
                {
                    PoolItemObj.FreeItem(DrawObj[Idx]);
                    if (DrawObj.ContainsKey(Idx))
                        DrawObj.Remove(Idx);
                }
            }
        }
    }

    public void ChangePosition(int index, int maxItemCount)
    {
        if (PanelScript == null)
            return;

        int minIndex = index;
        int maxIndex = maxItemCount;

        // Because minIndex equals index, the clamps only raise maxIndex to at least index, and
        // index itself stays unchanged as the scroll target.
        maxIndex = Mathf.Clamp(maxIndex, minIndex, maxIndex);
        // 보정해준다.
        index = Mathf.Clamp(index, minIndex, maxIndex);

        // selectedIndex에 해당하는 height를 구한다.
        float baseOffsetHeight = ItemHeight * index;

        Vector4 newClip = PanelScript.finalClipRegion;

        newClip.x = 0;
        // The clip centre moves down by index rows: index 5 with 96-high cells puts it at y =
        // -480.
        newClip.y = -baseOffsetHeight;

        PanelScript.baseClipRegion = newClip;
        // The offset is restored so that the new clip region alone sets where the view sits.
        PanelScript.clipOffset = new Vector2(BaseClipOffset.x, BaseClipOffset.y);

        // Panel Obj의 위치도 변경한다
        Vector3 newPos = PanelObject.transform.localPosition;
        newPos.x = PanelFirstPos.x;
        // The panel moves up by the same height that the clip moves down, so the list stays in
        // place on screen while its content scrolls.
        newPos.y = PanelFirstPos.y + baseOffsetHeight;
        PanelObject.transform.localPosition = newPos;

        // Clip이 변경되었으므로 Update한다.
        PanelScript.Update();

        // Grid의 position을 업데이트
        RepositionNow = true;

    }
}
