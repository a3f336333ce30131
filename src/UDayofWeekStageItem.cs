using UnityEngine;

/// <summary>
/// One stage of the day-of-week dungeon: its number, and whether it is cleared, open or locked.
/// Pressing it opens the ready panel for that stage.
/// </summary>
public class UDayofWeekStageItem : MonoBehaviour
{
	public GameObject ClearObject;
	public GameObject OpenObject;
	public GameObject LockObject;

	DBC_Attribute_Stage Stage;
	int ClearStage;

	UILabel StageNumLabel;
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
			if(labels[i].name == "StageNumLabel")
				StageNumLabel = labels[i];
		}
	}

	public void SetInfo(DBC_Attribute_Stage stage, int clearStage)
	{
		Init();
		Stage = stage;
		ClearStage = clearStage;
		if(Stage == null)
			return;

		Global.UISetLabelText(StageNumLabel, Stage.Map_Level.ToString());
		NGUITools.SetActive(ClearObject, Stage.Map_Level <= clearStage);
		NGUITools.SetActive(OpenObject, Stage.Map_Level == clearStage + 1);
		NGUITools.SetActive(LockObject, Stage.Map_Level > clearStage + 1);
	}

	// Button: a stage past the next one to play is refused.
	public void OnSelectStage()
	{
		if(Stage == null)
			return;

		if(Stage.Map_Level > ClearStage + 1)
		{
			UCommonMessageBoxTypeA.Get.SendMsg(Global.GetUITableString(Type_UIText.WOLRD_TEXT_02), UCommonMessageBoxTypeA.eMessageType.Message_OK, null);
			return;
		}

		Global.PlayerInfo.CurrentStageID = Stage.ID;

		SceneLobby lobby = Global.GetLobbyScene();
		if(lobby != null)
			lobby.OnReadyOpen();
	}
}
