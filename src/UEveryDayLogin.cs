using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Daily sign-in calendar (SceneLobby.OnUpdateDailySign): one UEveryDayAwardItem cell a day of
/// Global.dayRewards, and the streak rewards panel (UCountAward).
/// </summary>
public class UEveryDayLogin : MonoBehaviour
{
	// UIGrid the day cells go under, and the cell prefab (with UEveryDayAwardItem).
	public GameObject AwardGrid;
	public GameObject AwardItemPrefab;

	public UCountAward CountAwardScript;

	List<UEveryDayAwardItem> AwardItemList = new List<UEveryDayAwardItem>();

	// Draws a cell a day; cells are made once and kept, spare ones hidden.
	public void Init()
	{
		List<DayRewards> days = Global.dayRewards;
		int count = days != null ? days.Count : 0;

		for (int i = 0; i < count; i++)
		{
			if (i >= AwardItemList.Count)
			{
				GameObject itemObject = NGUITools.AddChild(AwardGrid, AwardItemPrefab);
				AwardItemList.Add(itemObject.GetComponent<UEveryDayAwardItem>());
			}

			if (AwardItemList[i] == null)
			{
				continue;
			}
			NGUITools.SetActive(AwardItemList[i].gameObject, true);
			AwardItemList[i].SetInfo(days[i]);
		}

		for (int i = count; i < AwardItemList.Count; i++)
		{
			if (AwardItemList[i] != null)
				NGUITools.SetActive(AwardItemList[i].gameObject, false);
		}

		if (AwardGrid != null)
		{
			UIGrid grid = AwardGrid.GetComponent<UIGrid>();
			if (grid != null)
				grid.repositionNow = true;
		}
	}

	// Claimed or not, for each streak reward (3 days, 7 days, the month).
	public void updateCountDayGetState()
	{
		if (CountAwardScript != null)
		{
			CountAwardScript.setGetAlready();
		}
	}

	public void OnClose()
	{
		NGUITools.SetActive(gameObject, false);
	}
}
