/*
 * Keeps a horizontal NGUI list virtual: only slots inside the panel's clip region, plus one extra
 * slot on each side, hold pooled GameObjects. Init reads the cell width and clip size from the
 * UIGrid and UIPanel, and the other methods rely on the objects it stores. UpdateGridPosition
 * works out the visible index range from the clip x position. It frees objects that left the
 * range, reuses or allocates objects for the rest, fills them through the callback, and places
 * each at index times cell width. DrawObj and the last drawn range carry state between calls.
 * ChangePosition scrolls the panel and redraws, and Update redraws once whenever RepositionNow is
 * set.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

public class UCharacterListSelectGridHelper
{
    // ItemInfo Redraw
    public delegate bool UpdateItemFunc(int index, GameObject itemObj, bool forceUpdate);
    /// <summary>
    /// When this returns false, the helper returns the object to the pool and forgets the index.
    /// </summary>
    UpdateItemFunc FuncUpdateItem;

    // Obj Pool
    UObjectPool PoolItemObj = new UObjectPool();
    GameObject PanelObject;
    GameObject GridObject;
    GameObject ItemObject;

    UIGrid GridScript;
    UIPanel PanelScript;
    int DrawCount;
    float ItemWidth;
    Vector3 PanelFirstPos;
    Vector2 BaseClipOffset;
    Vector4 BaseClip;

    // Drag Callback Update
    bool IsFirstDraw = true;
    /// <summary>
    /// Maps a list index to the object showing it, so slots that stay visible keep their object
    /// across redraws.
    /// </summary>
    Dictionary<int, GameObject> DrawObj = new Dictionary<int, GameObject>();

    Int32 LastDrawMinX = -1;
    Int32 LastDrawMaxX = -1;

    // 카메라 조작이 있을시에만 업데이트를 호출하게 하는 변수..
    bool RepositionNow = true;

    public void Init( GameObject objPanel, GameObject objRootGrid, GameObject objItem ,
        UpdateItemFunc funcUpdateItem)
    {
        FuncUpdateItem = funcUpdateItem;

        PanelObject = objPanel;
        GridObject = objRootGrid;
        ItemObject = objItem;
        
        GridScript = GridObject.GetComponent<UIGrid>(); 
        PanelScript = PanelObject.GetComponent<UIPanel>();       

        ItemWidth = GridScript.cellWidth;
        BaseClip = PanelScript.finalClipRegion;
        // Whole cells that fit the clip width, e.g. width 600 with 150-wide cells gives 4.
        DrawCount = (int)(BaseClip.z / (float)ItemWidth);
        PanelFirstPos = PanelObject.transform.localPosition;

        PoolItemObj.Init(GridObject, ItemObject, 3);

        BaseClipOffset = PanelScript.clipOffset;
    }

    public void Clear()
    {
        if (PoolItemObj != null)
            PoolItemObj.DeactiveAll();
    }

    public void Update()
    {
        if (RepositionNow == true)
        {
            UpdateGridPosition();
            RepositionNow = false;
        }
    }

    public void UpdateGridPosition()
    {
        if (PanelObject == null)
            return;

        // ClipRegion.x 에 PanelLocalPos 의 반대값이 입력됨..
        float clipPosX = PanelScript.finalClipRegion.x;

        // Example with width 150 and DrawCount 4: clip x 450 gives index 3, range 2..8. Clip x 0
        // gives -1, which is raised to 0, so the range is 0..5. There is no upper limit, so
        // indices past the data only drop out when the callback returns false.
        int drawMinIndex = (int)(clipPosX / ItemWidth);
        int drawAdjustment = 1;
        int drawMinX = drawMinIndex - drawAdjustment;
        int drawMaxX = drawMinIndex + DrawCount + drawAdjustment;

        if (drawMinX < 0)
            drawMinX = 0;

        List<int> removeIndices = new List<int>();

        List<int> updateIndices = new List<int>();

        // On the first draw there is no previous range, so nothing is removed.
        if (IsFirstDraw == true)
        {
            IsFirstDraw = false;
            for (int i = drawMinX; i <= drawMaxX; ++i)
                updateIndices.Add(i);
        }
        else
        {
            // ADD
            for (int i = drawMinX; i <= drawMaxX; ++i)
                updateIndices.Add(i);

            // Remove
            for (int i = LastDrawMinX; i <= LastDrawMaxX; ++i)
            {
                // Only old indices outside the new range are freed; overlapping ones keep their
                // objects.
                if (i < drawMinX || i > drawMaxX)
                    removeIndices.Add(i);
            }
        }

        for (int i = 0; i < removeIndices.Count; ++i)
        {
            int key = removeIndices[i];

            // An index can be missing because its callback returned false earlier.
            if (DrawObj.ContainsKey(key) == false)
                continue;

            PoolItemObj.FreeItem(DrawObj[key]);
            DrawObj.Remove(key);
        }

        for (int i = 0; i < updateIndices.Count; ++i)
        {
            int indexUpdate = updateIndices[i];

            // GameObject 를 가져옵니다 .. 새 오브젝트 or old 오브젝트 are they..
            GameObject itemObj = null;
            // An index that is already drawn reuses its object; any other index takes one from the
            // pool.
            if( DrawObj.TryGetValue( indexUpdate, out itemObj ) == false )
                itemObj = PoolItemObj.AllocItem();

            if (itemObj == null)
                continue;
            
            // 업데이트 함수 실행
            if (FuncUpdateItem != null)
            {
                // Scroll redraws pass forceUpdate false; RefreshAll passes true.
                if (FuncUpdateItem(indexUpdate, itemObj, false) == false)
                {
                    PoolItemObj.FreeItem(itemObj);
                    if (DrawObj.ContainsKey(indexUpdate))
                        DrawObj.Remove(indexUpdate);
                    continue;
                }

                // needs realloc
                if (NGUITools.GetActive(itemObj) == false)
                {
                    PoolItemObj.ReallocItem(itemObj);
                }
            }

            // The position is set directly, e.g. index 3 with width 150 gives x 450.
            itemObj.transform.localPosition = new Vector3((float)(ItemWidth * (float)indexUpdate), 0f, 0f);

            if (DrawObj.ContainsKey(indexUpdate) == false)
                DrawObj.Add(indexUpdate, itemObj);
        }

        // Kept so the next call knows which old slots to free.
        LastDrawMinX = drawMinX;
        LastDrawMaxX = drawMaxX;
    }

    /// <summary>
    /// Returns the live dictionary, so changes made by callers affect the helper.
    /// </summary>
    public Dictionary<int, GameObject> GetDrawContainer()
    {
        return DrawObj;
    }

    public void RefreshAll()
    {
        // The keys are copied first because entries can be removed during the loop.
        var keylist = DrawObj.Keys.ToList();
        foreach (var key in keylist)
        {
            if (FuncUpdateItem != null)
            {
                if (FuncUpdateItem(key, DrawObj[key], true) == false)
                {
                    PoolItemObj.FreeItem(DrawObj[key]);
                    if (DrawObj.ContainsKey(key))
                        DrawObj.Remove(key);
                }
            }
        }
    }

    public void ChangePosition(int index, int maxItemCount)
    {        
        if (PanelScript == null)
            return;

        // Clamping index between itself and a bound of at least itself always returns index, e.g.
        // index 5 with count 3 still gives 5.
        Int32 minIndex = index - 0;
        Int32 maxIndex = maxItemCount;

        if (minIndex > maxIndex)
            maxIndex = minIndex;

        Int32 startIndex = UnityEngine.Mathf.Clamp(index, minIndex, maxIndex);

        float positionLeft = ItemWidth * startIndex;

        Vector4 finalClip = PanelScript.finalClipRegion;
        finalClip.x = positionLeft;
        finalClip.y = 0f;

        // Moves the clip window right by positionLeft and the panel left by the same amount, e.g.
        // index 2 with width 150 gives clip x 300 and panel x at its first x minus 300.
        PanelScript.baseClipRegion = finalClip;
        PanelScript.clipOffset = new Vector2(BaseClipOffset.x, BaseClipOffset.y);

        Vector3 vPos = PanelObject.transform.localPosition;
        vPos.x = PanelFirstPos.x - positionLeft;
        vPos.y = PanelFirstPos.y;

        PanelObject.transform.localPosition = vPos;   

        // Redraws at once; RepositionNow then makes Update redraw again on the next frame.
        UpdateGridPosition();

        RepositionNow = true;
    }
}
