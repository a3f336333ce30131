using Protocol;
using UnityEngine;

/// <summary>
/// Task view (SceneLobby.OpenTaskStage). It keeps the player's activity points and the claim being
/// sent, shows the activity view with each task page, and goes back to the rune hold.
/// </summary>
public class UTaskViewManager : MonoBehaviour
{
	// 活跃度: the activity points UTaskHuoyueLingqu compares each milestone with.
	public static int huoyuedu = 0;

	// The claim last sent (type 0 = activity milestone) and its id, to match the reply to it.
	public int lingquType;
	public int lingquID;

	// The activity milestones' view; a claim hides it until the next task page.
	public UTaskHuoyueLingqu ActivityView;

	/// <summary>A task page (the reply to SendTask): the activity view shows each milestone's state.</summary>
	public void ShowActivity(RES_ActivityPage page, int activity)
	{
		huoyuedu = activity;
		NGUITools.SetActive(ActivityView.gameObject, true);
		ActivityView.InitData(page);
	}

	// Back button (and SceneLobby.closeTaskView): the rune hold comes back and this view leaves.
	public void OnBackButton()
	{
		SceneLobby sceneLobby = Global.GetLobbyScene();
		if (sceneLobby != null)
		{
			sceneLobby.OpenRuneHold();
		}

		TweenPosition tweenPos = gameObject.GetComponent<TweenPosition>();
		if (tweenPos != null)
		{
			tweenPos.PlayReverse();
		}
		else
		{
			NGUITools.SetActive(gameObject, false);
		}
	}
}
