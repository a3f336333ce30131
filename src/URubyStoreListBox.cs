using UnityEngine;
using System;

/// <summary>
/// Serializable so its objects can be set in the inspector. The owning screen calls Update each
/// frame.
/// </summary>
[System.Serializable]
public class URubyStoreListBox : UListBoxInfoBase
{
    // 리스트 박스 아이템
    public GameObject ListBoxItem;

    // 리스트 드로우 패널 BoxCollider가 셋팅된 부모 오브젝트
    public GameObject ScrollRangePanel;

    public GameObject ScrollGrid;

    URubyStoreListGridHelper HelperGrid = new URubyStoreListGridHelper();

    private Vector3 OldPosition;

    public void Init(URubyStoreListGridHelper.UpdateItemFunc funcUpdateItem)
    {
        this.HelperGrid.Init(ScrollRangePanel, ScrollGrid, ListBoxItem, funcUpdateItem);

        // Baseline for the drag check in Update.
        OldPosition = this.ScrollRangePanel.transform.localPosition;
    }

    // Update is called once per frame
    public override void Update()
	{
        if(this.ScrollRangePanel == null)
        {
            return;
        }

        this.HelperGrid.Update();

        // 스크롤 시 스크롤 위치에 따른
        // 드로우 아이템의 위치를 변경해줌 ex) 마지막 맵 아이템이 사라지는 것 처럼 보이게
        if (Vector3.SqrMagnitude(this.ScrollRangePanel.transform.localPosition - OldPosition) > 5f)
        {
            OldPosition = this.ScrollRangePanel.transform.localPosition;

            HelperGrid.UpdateGridPosition();
        }
	}

    public override void ChangeItemPosition(int nIndex, int nCount)
    {
        HelperGrid.ChangePosition(nIndex, nCount);
        // The baseline is reset so the jump from ChangePosition does not trigger a second rebuild.
        // The helper already rebuilds through its own flag.
        OldPosition = this.ScrollRangePanel.transform.localPosition;
    }

    public URubyStoreListGridHelper GetGridHelper()
    {
        return this.HelperGrid;
    }
}
