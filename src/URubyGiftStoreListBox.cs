using UnityEngine;

/// <summary>
/// List box of the gift gem store, over the first commit's URubyGiftStoreListGridHelper; the same
/// as URubyStoreListBox. The owning screen calls Update each frame.
/// </summary>
[System.Serializable]
public class URubyGiftStoreListBox : UListBoxInfoBase
{
	// 리스트 박스 아이템
	public GameObject ListBoxItem;

	// 리스트 드로우 패널 BoxCollider가 셋팅된 부모 오브젝트
	public GameObject ScrollRangePanel;

	public GameObject ScrollGrid;

	URubyGiftStoreListGridHelper HelperGrid = new URubyGiftStoreListGridHelper();

	private Vector3 OldPosition;

	public void Init(URubyGiftStoreListGridHelper.UpdateItemFunc funcUpdateItem)
	{
		this.HelperGrid.Init(ScrollRangePanel, ScrollGrid, ListBoxItem, funcUpdateItem);
		OldPosition = this.ScrollRangePanel.transform.localPosition;
	}

	public override void Update()
	{
		if (this.ScrollRangePanel == null)
		{
			return;
		}

		this.HelperGrid.Update();

		// A scroll moves the drawn cells with it.
		if (Vector3.SqrMagnitude(this.ScrollRangePanel.transform.localPosition - OldPosition) > 5f)
		{
			OldPosition = this.ScrollRangePanel.transform.localPosition;
			HelperGrid.UpdateGridPosition();
		}
	}

	public override void ChangeItemPosition(int nIndex, int nCount)
	{
		HelperGrid.ChangePosition(nIndex, nCount);
		OldPosition = this.ScrollRangePanel.transform.localPosition;
	}

	public URubyGiftStoreListGridHelper GetGridHelper()
	{
		return this.HelperGrid;
	}
}
