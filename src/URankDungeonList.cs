using UnityEngine;

/// <summary>
/// Ranked (endless) dungeon panel: the player's rank and the reward bracket for it. It slides
/// with a TweenPosition.
/// </summary>
public class URankDungeonList : MonoBehaviour
{
	UILabel MyRankLabel;
	UILabel MyRewardLabel;

	TweenPosition TweenScript;
	bool bInit = false;

	void Awake()
	{
		Init();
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
