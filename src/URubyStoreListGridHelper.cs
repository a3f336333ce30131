/*
 * Shows a horizontal NGUI store list by giving pooled objects only to the slots near the panel's
 * clip window and mapping slot index to object in DrawObj. Init reads the cell width and clip
 * width to find how many slots fit. URubyStoreListBox calls Update every frame, which redraws once
 * whenever RepositionNow is set. The list box also calls UpdateGridPosition directly when the
 * panel's squared move passes 5, and calls ChangePosition from ChangeItemPosition. Each redraw
 * frees slots that left the window, fills new or kept slots through the callback
 * (URubyStore.OnUpdateItem), and places them at index × cell width.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class URubyStoreListGridHelper
{
    /// <summary>
    /// A false return means the slot has nothing to show, so its object goes back to the pool and
    /// the slot leaves DrawObj. forceUpdate is true only from RefreshAll.
    /// </summary>
    public delegate bool UpdateItemFunc(int index, GameObject itemObj, bool forceUpdate);

    private URubyStoreListGridHelper.UpdateItemFunc FuncUpdateItem;

    //////////////////////////
    private GameObject PanelObject = null;
    private GameObject GridObject = null;
    private GameObject ItemObject = null;

    private UIGrid GridScript = null;
    private UIPanel PanelScript = null;
    /// <summary>
    /// Holds the object shown for each slot index, with no index ever holding two objects.
    /// </summary>
    Dictionary<int, GameObject> DrawObj = new Dictionary<int, GameObject>();
	
	private int DrawCount = 0;
    private float ItemWidth = 0f;
    private Vector3 PanelFirstPos = Vector3.zero;
    private Vector2 BaseClipOffset = Vector2.zero;
    private Vector4 BaseClip = Vector4.zero;

    private bool IsFirstDraw = true;
    /// <summary>
    /// The -1 values don't matter, since the first pass never runs the deletion loop.
    /// </summary>
    private int LastDrawMinX = -1;
    private int LastDrawMaxX = -1;

    /// <summary>
    /// Being true at start means the first Update draws the list with no ChangePosition needed.
    /// </summary>
    private bool RepositionNow = true;

    UObjectPool PoolItemObj = new UObjectPool();

    public void Init(GameObject objPanel, GameObject objRootGrid, GameObject objItem, URubyStoreListGridHelper.UpdateItemFunc funcUpdateItem)
    {
        this.FuncUpdateItem = funcUpdateItem;

        this.PanelObject = objPanel;
        this.GridObject = objRootGrid;
        this.ItemObject = objItem;

        this.GridScript = this.GridObject.GetComponent<UIGrid>();
        this.PanelScript = this.PanelObject.GetComponent<UIPanel>();

        this.ItemWidth = this.GridScript.cellWidth;
        this.BaseClip = this.PanelScript.finalClipRegion;			// 드로우패널의 크기
		// The count is truncated: a 1250-wide clip with 82-wide cells gives 15.
		this.DrawCount = ((int)(this.BaseClip.z / this.ItemWidth));	// 드로우카운트 찾기 ex) 15//82 //아이템의 한칸 크기로 나누어준다

        // The start position and clip offset are taken once, so each ChangePosition is measured
        // from the same reference rather than from the last scroll.
        this.PanelFirstPos = PanelObject.transform.localPosition;

        // 아이템 풀
        this.PoolItemObj.Init(GridObject, ItemObject, 3);

        // Clip Offset Set
        this.BaseClipOffset = this.PanelScript.clipOffset;

    }

    public void Clear()
    {
        if(PoolItemObj != null)
        {
            this.PoolItemObj.DeactiveAll();
        }
    }



	/// <summary>
	/// 상점리스트 update
	/// </summary>
	public void Update()
	{
        if (this.RepositionNow)
        {
            this.UpdateGridPosition();
            this.RepositionNow = false;
        }
	}


    public void UpdateGridPosition()
    {
        if(null == this.PanelObject)
        {
            return;
        }

        float CX = this.PanelScript.finalClipRegion.x;
        // The index is truncated, so clip x values 246 and 250 both map to slot 3 when the width
        // is 82.
        int CenterIndex = ((int)(CX / this.ItemWidth));			// 사용할 아이템의 현재 센터인덱스를 구함

        int BonusStoreViewIndex = 1;
        
        int MinX = CenterIndex - BonusStoreViewIndex;
        // The window adds one slot on each side: centre 3 with DrawCount 15 gives 2..19. The top
        // end is not bounded by the store size, and OnUpdateItem returns false for indices with no
        // store entry.
        int MaxX = CenterIndex + this.DrawCount + BonusStoreViewIndex;

        if (MinX < 0)
        {
            // Only the lower edge is clamped, so centre 0 starts drawing at slot 0, not -1.
            MinX = 0;
        }

        ////////////////////////////////////////////////////////////
        // 사라져야하는 아이템을 체크 한다. (숨김처리)
        List<int> DelList = new List<int>();

        // 새롭게 표시되어야하는 아이템을 체크 한다
        List<int> NewDrawList = new List<int>();

        // 첫 드로우를 하는경우 숨길 아이템 없이 표시할 리스트만 만든다
        if (this.IsFirstDraw)
        {
            // On the first pass there is nothing drawn to hide, only slots to fill.
            IsFirstDraw = false;

            // 리스트를 만들어준다
            for (int Pos = MinX; Pos <= MaxX; ++Pos)
            {
                NewDrawList.Add(Pos);
            }
        }
        else
        {
            // 리스트를 만들어준다
            for (int Pos = MinX; Pos <= MaxX; ++Pos)
            {
                NewDrawList.Add(Pos);
            }

            // 드로우에서 사라져야하는 아이템을 찾아서 리스트로 만든다
            for (int Pos = this.LastDrawMinX; Pos <= this.LastDrawMaxX; ++Pos)
            {
                // Slots from the previous window that fall outside the new one are freed. Moving
                // from 2..19 to 4..21 frees 2 and 3, while the overlapping slots keep their
                // objects.
                if (Pos < MinX || Pos > MaxX)
                {
                    DelList.Add(Pos);
                }
            }
        }

        ////////////////////////////////////////////////////////////
        // 삭제해야하는 아이템들을 삭제 처리한다.
        for (int i = 0; i < DelList.Count; ++i)
        {
            int DelIdx = DelList[i];
            // A slot can be absent here when the callback rejected it on an earlier pass.
            if (!DrawObj.ContainsKey(DelIdx))
            {
                continue;
            }

            PoolItemObj.FreeItem(DrawObj[DelIdx]);
            DrawObj.Remove(DelIdx);
        }

        ////////////////////////////////////////////////////////////
        // 새로운 아이템을 생성(Show)한다.
        for (int i = 0; i < NewDrawList.Count; ++i)
        {
            int Pos = NewDrawList[i];
            GameObject NewObj = null;

            // An already drawn slot reuses its object, and a new slot allocates one. A null from
            // the pool skips the slot for this pass.
            if (!DrawObj.TryGetValue(Pos, out NewObj))
            {
                NewObj = PoolItemObj.AllocItem();
            }
            
            if (null == NewObj)
            {
                continue;
            }

			if (null != FuncUpdateItem)
            {
                // Every slot in the window goes through the callback on each pass, including kept
                // ones, with forceUpdate false.
                if (FuncUpdateItem(Pos, NewObj, false) == false)
                {
                    this.PoolItemObj.FreeItem(NewObj);

                    if (DrawObj.ContainsKey(Pos))
                    {
                        DrawObj.Remove(Pos);
                    }

                    continue;
                }

                // When the callback leaves the object inactive, it is handed to the pool's
                // ReallocItem.
                if (NGUITools.GetActive(NewObj) == false)
                {
                    this.PoolItemObj.ReallocItem(NewObj);
                }
            }

            // As a worked case, slot 4 with 82-wide cells is placed at x = 328.
            NewObj.transform.localPosition = new Vector3(this.ItemWidth * Pos, 0, 0);

            if (!DrawObj.ContainsKey(Pos))
            {
                DrawObj.Add(Pos, NewObj);
            }
        }

        ////////////////////////////////////////////////////////////
        // 현재 드로우 위치를 셋팅해준다
        this.LastDrawMinX = MinX; 
        // This range is what the next pass compares against to decide which slots to free.
        this.LastDrawMaxX = MaxX;
    }

    public Dictionary<int, GameObject> GetDrawContainer()
    {
        // The caller gets the helper's live map, so editing it changes what the helper treats as
        // drawn.
        return this.DrawObj;
    }

    public void RefreshAll()
    {
        // 현재 Drawing 되어 있는 아이템 개신
        foreach (int itemIndex in DrawObj.Keys.ToList())
        {
            // 아이템을 업데이트 한다.
            if (this.FuncUpdateItem != null)
            {
                // The keys are iterated from a ToList snapshot because failed slots are removed
                // inside the loop. Removing entries while enumerating Keys directly throws
                // InvalidOperationException.
                if (this.FuncUpdateItem(itemIndex, DrawObj[itemIndex], true) == false)
                {
                    this.PoolItemObj.FreeItem(DrawObj[itemIndex]);

                    if (DrawObj.ContainsKey(itemIndex))
                    {
                        DrawObj.Remove(itemIndex);
                    }
                    continue;
                }
            }
        }
    }


    /// <summary>
    /// Moves the panel and its clip to slot index and leaves the redraw to the next Update.
    /// </summary>
    public void ChangePosition(int index, int maxItemCount)
    {
        if(PanelScript == null)
        {
            return;
        }

        ////////////////////////////////////////
        // 최소, 최대 인덱스 자르기
        int MinWorldLineIndex = index;
        int MaxWorldLineIndex = maxItemCount;

        if (MinWorldLineIndex > MaxWorldLineIndex)
        {
            MaxWorldLineIndex = MinWorldLineIndex;
        }

        // Traced: index 3 with maxItemCount 10 gives bounds 3..10 and ClampIndex 3. When index is
        // larger than maxItemCount, the upper bound is lifted to index before clamping.
        int ClampIndex = Mathf.Clamp(index, MinWorldLineIndex, MaxWorldLineIndex);

        ////////////////////////////////////////
        // 패널 Clip을 이용해 World Item List를 스크롤 되게 만듬
        float posX = this.ItemWidth * ClampIndex;

        // Clip Region
        Vector4 ClipRegion = this.PanelScript.finalClipRegion;
        // The clip keeps its current width and height. Its centre x is set to posX and its y to 0.
        ClipRegion.x = posX;
        ClipRegion.y = 0f;
        this.PanelScript.baseClipRegion = ClipRegion;

        // Clip Offset
        this.PanelScript.clipOffset = new Vector2(this.BaseClipOffset.x, this.BaseClipOffset.y);

        // Position
        Vector3 pos = PanelObject.transform.localPosition;
        // The panel is shifted posX left of where Init found it; slot 3 with width 82 gives firstX
        // - 246. The clip offset goes back to the Init value, and setting RepositionNow makes the
        // next Update redraw around the new clip x.
        pos.x = this.PanelFirstPos.x - posX;
        pos.y = this.PanelFirstPos.y;
        PanelObject.transform.localPosition = pos;

        // Grid Reposition
        this.RepositionNow = true;
    }
}
