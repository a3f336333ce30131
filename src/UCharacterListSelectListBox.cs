/*
 * Runs a scrolling list box through a grid helper. Init passes the panel, grid, item template and
 * item-update callback to the helper, then stores the panel's local position. Each Update advances
 * the helper. When the panel has moved far enough from the stored position, Update stores the new
 * position and has the helper reposition the grid.
 */
using UnityEngine;
using System;

[System.Serializable]
public class UCharacterListSelectListBox : UListBoxInfoBase
{
    public GameObject ListBoxItem = null;
    public GameObject ScrollRangePanel = null;
    public GameObject ScrollGrid = null;

    private UCharacterListSelectGridHelper HelperGrid = new UCharacterListSelectGridHelper();
    private Vector3 OldPosition;

    public void Init(UCharacterListSelectGridHelper.UpdateItemFunc funcUpdateItem)
    {
        HelperGrid.Init(ScrollRangePanel, ScrollGrid, ListBoxItem, funcUpdateItem);
        OldPosition = ScrollRangePanel.transform.localPosition;
    }

    public override void Update()
    {
        if (ScrollRangePanel == null)
            return;

        HelperGrid.Update();

        // The squared distance must exceed 5, so the panel must move more than about 2.24 units.
        if ((ScrollRangePanel.transform.localPosition - OldPosition).sqrMagnitude > 5.0f)
        {
            OldPosition = ScrollRangePanel.transform.localPosition;
            HelperGrid.UpdateGridPosition();
        }
    }

    public override void ChangeItemPosition(int nIndex, int nCount)
    {
        HelperGrid.ChangePosition(nIndex, nCount);
        // Storing the position after the helper moves items means this change is not picked up
        // later as a scroll.
        OldPosition = ScrollRangePanel.transform.localPosition;
    }

    public UCharacterListSelectGridHelper GetGridHelper()
    {
        return HelperGrid;
    }
}
