using System.Collections.Generic;
using Protocol;
using UnityEngine;

/// <summary>
/// The line notices (the notice reply's): one row each, its kind (a Type_Linenotice row) and its
/// text, in a vertical list that draws only the rows in view.
/// </summary>
public class UBroadcastMessageList : MonoBehaviour
{
	public GameObject ScrollRangePanel;
	public GameObject ScrollGrid;
	public GameObject ListBoxItem;

	UBroadcastMessageListGridHelper HelperGrid = new UBroadcastMessageListGridHelper();
	List<LineNotice> Notices = new List<LineNotice>();

	void Awake()
	{
		HelperGrid.Init(ScrollRangePanel, ScrollGrid, ListBoxItem, OnUpdateItem);
	}

	void Update()
	{
		HelperGrid.Update();
	}

	/// <summary>Shows these notices from the first.</summary>
	public void SetInfo(List<LineNotice> notices)
	{
		Notices = notices;
		HelperGrid.ChangePosition(0, notices.Count);
	}

	bool OnUpdateItem(int index, GameObject itemObject, bool forceUpdate)
	{
		if (index < 0 || index >= Notices.Count)
			return false;
		DBC_Type_Linenotice kind = DBC_Type_Linenotice.GetById(Notices[index].Type);
		Global.UISetLabelText(itemObject.GetComponentInChildren<UILabel>(true), (kind != null ? kind.Name + ": " : string.Empty) + Notices[index].Message);
		return true;
	}

	public void OnClose()
	{
		NGUITools.SetActive(gameObject, false);
	}
}
