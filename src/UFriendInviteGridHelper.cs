/*
 * Keeps only the cells near a horizontal panel's visible clip region alive, using pooled item
 * objects. Init caches the grid cell width, the panel's clip region, its clip offset and its
 * starting position; DrawCount is the number of whole cells that fit in the clip width.
 * UpdateGridPosition works out the visible index window, returns items that left it to the pool,
 * and places new or kept items at their index. The caller's UpdateItemFunc fills each item.
 * DrawObj maps each index to its live object and is shared with RefreshAll and GetDrawContainer.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UFriendInviteGridHelper
{
	/// <summary>
	/// Returning false frees the item and drops its index. The window is not capped at the data
	/// length, so this is how indexes past the end get removed; forceUpdate is true only from
	/// RefreshAll.
	/// </summary>
	public delegate bool UpdateItemFunc(int index, GameObject itemObj, bool forceUpdate);

	private UFriendInviteGridHelper.UpdateItemFunc FuncUpdateItem;

	private GameObject PanelObject;

	private GameObject GridObject;

	private GameObject ItemObject;

	private UIGrid GridScript;

	private UIPanel PanelScript;

	private UICenterOnChild CenterOnChildScript;

	private int DrawCount;

	private bool IsFirstDraw = true;

	private float ItemWidth;

	private int LastDrawMinX = -1;

	private int LastDrawMaxX = -1;

	private Vector3 PanelFirstPos;

	private Vector2 baseClipOffset;

	private Vector4 baseClip;

	private bool RepositionNow = true;

	private UObjectPool PoolItemObj = new UObjectPool();

	private Dictionary<int, GameObject> DrawObj = new Dictionary<int, GameObject>();

	public void Init(GameObject objPanel, GameObject objRootGrid, GameObject objItem, UFriendInviteGridHelper.UpdateItemFunc funcUpdateItem)
	{
		this.FuncUpdateItem = funcUpdateItem;
		this.PanelObject = objPanel;
		this.GridObject = objRootGrid;
		this.ItemObject = objItem;
		this.GridScript = this.GridObject.GetComponent<UIGrid>();
		this.PanelScript = this.PanelObject.GetComponent<UIPanel>();
		this.CenterOnChildScript = this.GridObject.GetComponent<UICenterOnChild>();
		this.ItemWidth = this.GridScript.cellWidth;
		this.baseClip = this.PanelScript.finalClipRegion;
		// The count is truncated. For example, a clip width of 650 with 200-wide cells gives 3.
		this.DrawCount = (int)(this.baseClip.z / this.ItemWidth);
		this.PanelFirstPos = this.PanelObject.transform.localPosition;
		this.PoolItemObj.Init(this.GridObject, this.ItemObject, 3);
		this.baseClipOffset = this.PanelScript.clipOffset;
	}

	public void Clear()
	{
		if (this.PoolItemObj != null)
		{
			this.PoolItemObj.DeactiveAll();
		}
	}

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
		if (this.PanelObject == null)
		{
			return;
		}
		float clipX = this.PanelScript.finalClipRegion.x;
		// Worked example: clipX 450 with cell width 200 gives firstIndex 2. With DrawCount 3 and
		// margin 1, the window runs from 1 to 6.
		int firstIndex = (int)(clipX / this.ItemWidth);
		int margin = 1;
		int minIndex = firstIndex - margin;
		int maxIndex = firstIndex + this.DrawCount + margin;
		if (minIndex < 0)
		{
			minIndex = 0;
		}
		List<int> eraseList = new List<int>();
		List<int> drawList = new List<int>();
		// On the first pass nothing is erased, because LastDrawMinX and LastDrawMaxX still hold
		// -1.
		if (this.IsFirstDraw)
		{
			this.IsFirstDraw = false;
			for (int i = minIndex; i <= maxIndex; i++)
			{
				drawList.Add(i);
			}
		}
		else
		{
			for (int j = minIndex; j <= maxIndex; j++)
			{
				drawList.Add(j);
			}
			// Only indexes from the previous window that fall outside the new one are freed; the
			// overlapping ones are kept.
			for (int k = this.LastDrawMinX; k <= this.LastDrawMaxX; k++)
			{
				if (k < minIndex || k > maxIndex)
				{
					eraseList.Add(k);
				}
			}
		}
		for (int l = 0; l < eraseList.Count; l++)
		{
			int eraseIndex = eraseList[l];
			if (this.DrawObj.ContainsKey(eraseIndex))
			{
				this.PoolItemObj.FreeItem(this.DrawObj[eraseIndex]);
				this.DrawObj.Remove(eraseIndex);
			}
		}
		for (int m = 0; m < drawList.Count; m++)
		{
			int drawIndex = drawList[m];
			GameObject itemObj = null;
			// Items already on screen are reused, and only new indexes take one from the pool.
			if (!this.DrawObj.TryGetValue(drawIndex, out itemObj))
			{
				itemObj = this.PoolItemObj.AllocItem();
			}
			if (itemObj != null)
			{
				if (this.FuncUpdateItem != null)
				{
					if (!this.FuncUpdateItem(drawIndex, itemObj, false))
					{
						this.PoolItemObj.FreeItem(itemObj);
						if (this.DrawObj.ContainsKey(drawIndex))
						{
							this.DrawObj.Remove(drawIndex);
						}
						continue;
					}
					// An item the callback left inactive is passed back to the pool through
					// ReallocItem.
					if (!NGUITools.GetActive(itemObj))
					{
						this.PoolItemObj.ReallocItem(itemObj);
					}
				}
				// Item x is the cell width times the index; for example, index 4 with width 200
				// sits at 800.
				itemObj.transform.localPosition = new Vector3(this.ItemWidth * (float)drawIndex, 0f, 0f);
				if (!this.DrawObj.ContainsKey(drawIndex))
				{
					this.DrawObj.Add(drawIndex, itemObj);
				}
			}
		}
		this.LastDrawMinX = minIndex;
		this.LastDrawMaxX = maxIndex;
		// The grid is recentered only when no child is currently centered.
		if (this.CenterOnChildScript.centeredObject == null)
		{
			this.CenterOnChildScript.Recenter();
		}
	}

	public Dictionary<int, GameObject> GetDrawContainer()
	{
		return this.DrawObj;
	}

	public void RefreshAll()
	{
		// The keys are copied because entries are removed during the loop.
		foreach (int item in this.DrawObj.Keys.ToList<int>())
		{
			if (this.FuncUpdateItem != null && !this.FuncUpdateItem(item, this.DrawObj[item], true))
			{
				this.PoolItemObj.FreeItem(this.DrawObj[item]);
				if (this.DrawObj.ContainsKey(item))
				{
					this.DrawObj.Remove(item);
				}
			}
		}
	}

	/// <summary>
	/// Sets the clip region x to ItemWidth times index and moves the panel left by the same amount
	/// from its Init position. For example, index 3 with width 200 gives clip x 600 and panel x
	/// equal to the first x minus 600. The clip offset is restored to its Init value.
	/// </summary>
	public void ChangePosition(int index, int maxItemCount)
	{
		if (this.PanelScript == null)
		{
			return;
		}
		int min = index;
		int max = maxItemCount;
		if (min > max)
		{
			max = min;
		}
		int clampedIndex = Mathf.Clamp(index, min, max);
		float offsetX = this.ItemWidth * (float)clampedIndex;
		Vector4 finalClipRegion = this.PanelScript.finalClipRegion;
		finalClipRegion.x = offsetX;
		finalClipRegion.y = 0f;
		this.PanelScript.baseClipRegion = finalClipRegion;
		this.PanelScript.clipOffset = new Vector2(this.baseClipOffset.x, this.baseClipOffset.y);
		Vector3 localPosition = this.PanelObject.transform.localPosition;
		localPosition.x = this.PanelFirstPos.x - offsetX;
		localPosition.y = this.PanelFirstPos.y;
		this.PanelObject.transform.localPosition = localPosition;
		// The redraw waits for the next Update.
		this.RepositionNow = true;
	}
}
