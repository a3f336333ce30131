using UnityEngine;

/// <summary>
/// One stage on the story act's map: its number, and whether it is cleared, open (the next one to
/// play) or locked. Pressing it opens the ready panel for that stage.
/// </summary>
public class UStageMapItem : MonoBehaviour
{
	public GameObject ClearObject;
	public GameObject OpenObject;
	public GameObject LockObject;

	DBC_Attribute_Stage Stage;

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

	// A null stage (none at this place in the act) hides the item.
	public void SetInfo(DBC_Attribute_Stage stage, int clearStage)
	{
		Init();
		Stage = stage;
		NGUITools.SetActive(gameObject, Stage != null);
		if(Stage == null)
			return;

		Global.UISetLabelText(StageNumLabel, Stage.Map_Level.ToString());
		NGUITools.SetActive(ClearObject, Stage.Map_Level <= clearStage);
		NGUITools.SetActive(OpenObject, Stage.Map_Level == clearStage + 1);
		NGUITools.SetActive(LockObject, Stage.Map_Level > clearStage + 1);
	}

	// Button: as URuneHold.OnNextStage, for this stage.
	public void OnSelectStage()
	{
		if(Stage == null)
			return;

		GameNetSendWrapperManager.Get.SendTick();
		Global.PlayerInfo.CurrentAct = Stage.WorldID;
		Global.PlayerInfo.CurrentStageID = Stage.ID;

		int openLevel = Global.PlayerInfo.GetClearStage(Global.PlayerInfo.CurrentAct) + 1;
		if(Stage.Map_Level > openLevel)
		{
			UCommonMessageBoxTypeA.Get.SendMsg(Global.GetUITableString(Type_UIText.WOLRD_TEXT_02), UCommonMessageBoxTypeA.eMessageType.Message_OK, null);
			return;
		}

		GameDataSerializeManager.SetIntUserID(string.Format("ActSelectPosiont_{0}", Global.PlayerInfo.CurrentAct), openLevel);
		NGUITools.SetActive(Global.FindChild(gameObject, "nhSprite"), false);

		SceneLobby lobby = Global.GetLobbyScene();
		if(lobby != null)
			lobby.OnReadyOpen();
	}

	// The hand hint ("nhSprite" child) shows while no story stage is cleared.
	public void ntStorySelectLevel_Tutorial()
	{
		SceneLobby lobby = Global.GetLobbyScene();
		bool show = (lobby != null && lobby.getStageCount() == 0);
		NGUITools.SetActive(Global.FindChild(gameObject, "nhSprite"), show);
	}
}
