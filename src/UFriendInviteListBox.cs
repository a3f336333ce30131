/*
 * A serializable list box that hands its panel, grid and item template to a
 * UFriendInviteGridHelper. Each frame it calls the helper's Update, and it redraws the visible
 * items when the panel has been scrolled.
 */
using System;
using UnityEngine;

[Serializable]
public class UFriendInviteListBox : UListBoxInfoBase
{
	public GameObject ListBoxItem;

	public GameObject ScrollRangePanel;

	public GameObject ScrollGrid;

	private UFriendInviteGridHelper HelperGrid = new UFriendInviteGridHelper();

	private Vector3 OldPosition;

	public void Init(UFriendInviteGridHelper.UpdateItemFunc funcUpdateItem)
	{
		this.HelperGrid.Init(this.ScrollRangePanel, this.ScrollGrid, this.ListBoxItem, funcUpdateItem);
		this.OldPosition = this.ScrollRangePanel.transform.localPosition;
	}

	public override void Update()
	{
		if (this.ScrollRangePanel == null)
		{
			return;
		}
		this.HelperGrid.Update();
		// Redraws only after the panel has moved more than about 2.24 units (squared distance 5)
		// since the last redraw.
		if ((this.ScrollRangePanel.transform.localPosition - this.OldPosition).sqrMagnitude > 5f)
		{
			this.OldPosition = this.ScrollRangePanel.transform.localPosition;
			this.HelperGrid.UpdateGridPosition();
		}
	}

	public override void ChangeItemPosition(int nIndex, int nCount)
	{
		this.HelperGrid.ChangePosition(nIndex, nCount);
		// OldPosition is re-baselined after the jump, so the move does not also trigger a scroll
		// redraw. The helper's own flag handles that redraw.
		this.OldPosition = this.ScrollRangePanel.transform.localPosition;
	}

	public UFriendInviteGridHelper GetGridHelper()
	{
		return this.HelperGrid;
	}
}
