using UnityEngine;

/// <summary>
/// Reward brackets of the ranked dungeon; SceneLobby.OpenRankDungeonItemInfo fills its "RankGrid".
/// It slides with a TweenPosition.
/// </summary>
public class URankDungeonItemInfo : MonoBehaviour
{
	TweenPosition TweenScript;

	void Awake()
	{
		TweenScript = GetComponent<TweenPosition>();
		// Off until SceneLobby plays it, so IsTweenPlay is false at entry.
		if(TweenScript != null)
			TweenScript.enabled = false;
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
