using UnityEngine;

/// <summary>
/// Ranked (endless) dungeon panel: the players of GameRankDungeonPlayerListManager, one
/// URankDungeonItem cell each, the player's rank and the reward bracket for it, and a button that
/// asks for the ranked reward. It slides with a TweenPosition.
/// </summary>
public class URankDungeonList : MonoBehaviour
{
	public URubyStoreListBox RankDungeonListBox = new URubyStoreListBox();

	UILabel MyRankLabel;
	UILabel MyRewardLabel;

	TweenPosition TweenScript;
	bool bInit = false;

	void Awake()
	{
		Init();
		RankDungeonListBox.Init(OnUpdateItem);
	}

	void Update()
	{
		RankDungeonListBox.Update();
	}

	// False past the last player; the helper frees the cell.
	static bool OnUpdateItem(int index, GameObject itemObject, bool forceUpdate)
	{
		ClientUserScoreInfo info = GameRankDungeonPlayerListManager.Get.GetAtByIndex(index);
		URankDungeonItem item = itemObject.GetComponent<URankDungeonItem>();
		if (info == null || item == null)
			return false;
		item.ChangeInfo(info);
		return true;
	}

	// RewardButton: asks for the reward of the player's rank (SceneLobby.OpenRankDungeonReward shows it).
	public void OnRewardButton()
	{
		GameNetSendWrapperManager.Get.SendRankDungeonReward();
	}

	void Init()
	{
		if(bInit)
			return;
		bInit = true;

		UILabel[] labels = GetComponentsInChildren<UILabel>(true);
		for(int i = 0; i < labels.Length; i++)
		{
			switch(labels[i].name)
			{
			case "MyRankLabel":		MyRankLabel = labels[i];	break;
			case "MyRewardLabel":	MyRewardLabel = labels[i];	break;
			}
		}

		TweenScript = GetComponent<TweenPosition>();
		// Off until SceneLobby plays it, so IsTweenPlay is false at entry.
		if(TweenScript != null)
			TweenScript.enabled = false;
	}

	// The player's rank (0 when unranked) and its bracket, as "第a-b名奖励".
	public void RefreshReward()
	{
		Init();

		int rank = GameRankDungeonPlayerListManager.Get.GetRank(Global.PlayerInfo.UserID);
		Global.UISetLabelText(MyRankLabel, rank.ToString());

		RankRewardInfo bracket = null;
		if(rank > 0 && Global.rewardInfoList != null)
			bracket = Global.rewardInfoList.Find(d => d.levelMin <= rank && rank <= d.levelMax);

		Global.UISetLabelText(MyRewardLabel, (bracket != null) ? ("第" + bracket.levelMin + "-" + bracket.levelMax + "名奖励") : string.Empty);
		RankDungeonListBox.ChangeItemPosition(0, GameRankDungeonPlayerListManager.Get.GetCount());
	}

	// TweenPosition onFinished: hidden after the reverse (closing) play only.
	public void OnTween()
	{
		if(TweenScript == null)
			return;

		if(TweenScript.direction == AnimationOrTween.Direction.Forward)
			return;

		NGUITools.SetActive(gameObject, false);
	}

	public bool IsTweenPlay()
	{
		return TweenScript != null && TweenScript.enabled;
	}
}
