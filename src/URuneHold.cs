/*
 * Runs the lobby's rune and dungeon-entry panel. Awake collects labels, sliders and buttons by
 * child name and puts localized text on the fixed labels. Start picks the next story stage of the
 * current act. The button handlers set Global.openMode and the player's current act or stage, then
 * ask the lobby scene to open the matching screen. The day-of-week, special and start-game
 * handlers first check the lobby's stage count. OnTween deactivates the panel once its tween has
 * played backwards.
 */
using System.Linq;
using Protocol;
using UnityEngine;

public class URuneHold : MonoBehaviour
{
	public GameObject StartTutorial;

	private UILabel RuneBlackCountLabel;
	private UILabel RuneBlueCountLabel;
	private UILabel RuneGoldCountLabel;
	private UILabel RuneGreenCountLabel;
	private UILabel RunePurpleCountLabel;
	private UILabel RuneRedCountLabel;
	private UILabel Label_FreeTicketCount;
	private UILabel AddBlackRuneCountLabel;
	private UILabel AddBlueRuneCountLabel;
	private UILabel AddGoldRuneCountLabel;
	private UILabel AddGreenRuneCountLabel;
	private UILabel AddPurpleRuneCountLabel;
	private UILabel AddRedRuneCountLabel;
	private UILabel RuneHoldTitelLabel;

	private UISlider RuneBlackProgressBar;
	private UISlider RuneBlueProgressBar;
	private UISlider RuneGreenProgressBar;
	private UISlider RunePurpleProgressBar;
	private UISlider RuneRedProgressBar;
	private UISlider RuneGoldProgressBar;

	private UIButton GameDungeonButtonA;
	private UIButton GameDungeonButtonB;
	private UIButton GameNextButton;
	private UIButton RuneSummonButton;

	private DBC_Attribute_Stage NextStage;
	private TweenPosition TweenScript;
	private float AddRuneShowDeltaTime;
	private bool bShowAddRune;
	/// <summary>
	/// This is a limit in seconds for UpdateAddRuneShow, which adds Time.deltaTime to
	/// AddRuneShowDeltaTime while bShowAddRune is set.
	/// </summary>
	private float AddRuneHideIgnoreTime = 20f;

	private void Awake()
	{
		this.Init();
	}

	private void Start()
	{
		// the story stage after the last cleared one of the current act (the lobby's Awake has set the
		// act), or its last stage once the act is cleared
		int act = Global.PlayerInfo.CurrentAct;
		// For example, with stage 4 of the act cleared, the search looks for Map_Level 5. If the
		// act has no such stage, FindLast takes the act's last listed stage.
		int level = Global.PlayerInfo.GetClearStage(act) + 1;
		this.NextStage = Global.PlayerInfo.StoryStageList.Find((DBC_Attribute_Stage d) => d.WorldID == act && d.Map_Level == level)
			?? Global.PlayerInfo.StoryStageList.FindLast((DBC_Attribute_Stage d) => d.WorldID == act);
	}

	private void Update()
	{
	}

	private void UpdateAddRuneShow()
	{
		if (this.bShowAddRune)
		{
			// Once the total passes the limit, the flag turns off and the timer restarts from 0
			// for the next show.
			if (this.AddRuneShowDeltaTime > this.AddRuneHideIgnoreTime)
			{
				this.bShowAddRune = false;
				this.AddRuneShowDeltaTime = 0f;
			}
			else
			{
				this.AddRuneShowDeltaTime += Time.deltaTime;
			}
		}
	}

	private void Init()
	{
		// Passing true includes inactive children. Any name not found leaves its field null.
		UILabel[] componentsInChildren = base.GetComponentsInChildren<UILabel>(true);
		for (int i = 0; i < componentsInChildren.Length; i++)
		{
			switch (componentsInChildren[i].name)
			{
			case "RuneHoldTitelLabel":
				this.RuneHoldTitelLabel = componentsInChildren[i];
				break;
			case "RuneExplainLabel":
				componentsInChildren[i].text = Global.GetUITableString(Type_UIText.LOBBY_14);
				break;
			case "GameReadyButtonLabel":
				componentsInChildren[i].text = Global.GetUITableString(Type_UIText.LOBBY_17);
				break;
			case "RuneSummonButtonLabel":
				componentsInChildren[i].text = Global.GetUITableString(Type_UIText.LOBBY_16);
				break;
			case "GameDungeonButtonLabel":
				componentsInChildren[i].text = Global.GetUITableString(Type_UIText.UI_TEXT_280);
				break;
			case "GameNextButtonLabel":
				componentsInChildren[i].text = Global.GetUITableString(Type_UIText.UI_TEXT_279);
				break;
			case "StoryDungeonButtonLabel":
				componentsInChildren[i].text = Global.GetUITableString(Type_UIText.UI_TEXT_302);
				break;
			case "Label_FreeTicketCount":
				this.Label_FreeTicketCount = componentsInChildren[i];
				break;
			case "RuneBlackCountLabel":
				this.RuneBlackCountLabel = componentsInChildren[i];
				break;
			case "RuneBlueCountLabel":
				this.RuneBlueCountLabel = componentsInChildren[i];
				break;
			case "RuneGoldCountLabel":
				this.RuneGoldCountLabel = componentsInChildren[i];
				break;
			case "RuneGreenCountLabel":
				this.RuneGreenCountLabel = componentsInChildren[i];
				break;
			case "RunePurpleCountLabel":
				this.RunePurpleCountLabel = componentsInChildren[i];
				break;
			case "RuneRedCountLabel":
				this.RuneRedCountLabel = componentsInChildren[i];
				break;
			case "AddBlackRuneCountLabel":
				this.AddBlackRuneCountLabel = componentsInChildren[i];
				break;
			case "AddBlueRuneCountLabel":
				this.AddBlueRuneCountLabel = componentsInChildren[i];
				break;
			case "AddGoldRuneCountLabel":
				this.AddGoldRuneCountLabel = componentsInChildren[i];
				break;
			case "AddGreenRuneCountLabel":
				this.AddGreenRuneCountLabel = componentsInChildren[i];
				break;
			case "AddPurpleRuneCountLabel":
				this.AddPurpleRuneCountLabel = componentsInChildren[i];
				break;
			case "AddRedRuneCountLabel":
				this.AddRedRuneCountLabel = componentsInChildren[i];
				break;
			case "CharChangeLabel":
				componentsInChildren[i].text = Global.GetUITableString(Type_UIText.WOLRD_BUTTON_02);
				break;
			case "DayofweekDungeonButtonLabel":
				componentsInChildren[i].text = Global.GetUITableString(Type_UIText.UI_TEXT_299);
				break;
			case "SpecialDungeonButtonLabel":
				componentsInChildren[i].text = Global.GetUITableString(Type_UIText.UI_TEXT_185);
				break;
			}
		}
		// Sliders and buttons are picked up by name the same way as the labels.
		UISlider[] componentsInChildren2 = base.GetComponentsInChildren<UISlider>(true);
		for (int j = 0; j < componentsInChildren2.Length; j++)
		{
			switch (componentsInChildren2[j].name)
			{
			case "RuneBlackProgressBar":
				this.RuneBlackProgressBar = componentsInChildren2[j];
				break;
			case "RuneBlueProgressBar":
				this.RuneBlueProgressBar = componentsInChildren2[j];
				break;
			case "RuneGreenProgressBar":
				this.RuneGreenProgressBar = componentsInChildren2[j];
				break;
			case "RunePurpleProgressBar":
				this.RunePurpleProgressBar = componentsInChildren2[j];
				break;
			case "RuneRedProgressBar":
				this.RuneRedProgressBar = componentsInChildren2[j];
				break;
			case "RuneGoldProgressBar":
				this.RuneGoldProgressBar = componentsInChildren2[j];
				break;
			}
		}
		UIButton[] componentsInChildren3 = base.GetComponentsInChildren<UIButton>(true);
		for (int k = 0; k < componentsInChildren3.Length; k++)
		{
			switch (componentsInChildren3[k].name)
			{
			case "GameDungeonButtonA":
				this.GameDungeonButtonA = componentsInChildren3[k];
				break;
			case "GameDungeonButtonB":
				this.GameDungeonButtonB = componentsInChildren3[k];
				break;
			case "GameNextButton":
				this.GameNextButton = componentsInChildren3[k];
				break;
			case "RuneSummonButton":
				this.RuneSummonButton = componentsInChildren3[k];
				break;
			}
		}
		// This may be null. OnTween and IsTweenPlay both check for that.
		this.TweenScript = base.GetComponent<TweenPosition>();
		// The tutorial object starts hidden, and only SetStartTutorial can show it again.
		NGUITools.SetActive(this.StartTutorial, false);
	}

	public void SetStartTutorial(bool active)
	{
		// Outside the tutorial the call does nothing, so the object keeps whatever state it had.
		if (GameStartTutorial.Get.IsTutorial())
		{
			NGUITools.SetActive(this.StartTutorial, active);
		}
	}

	public void OnNextStage()
	{
		GameNetSendWrapperManager.Get.SendTick();
		Global.PlayerInfo.CurrentAct = this.NextStage.WorldID;
		Global.PlayerInfo.CurrentStageID = this.NextStage.ID;
		// num is the first uncleared level of NextStage's act. For example, with 4 cleared num is
		// 5: a stage at level 5 goes on, and one at level 6 shows the WOLRD_TEXT_02 message
		// instead.
		int num = Global.PlayerInfo.GetClearStage(Global.PlayerInfo.CurrentAct) + 1;
		if (this.NextStage.Map_Level > num)
		{
			UCommonMessageBoxTypeA.Get.SendMsg(Global.GetUITableString(Type_UIText.WOLRD_TEXT_02), UCommonMessageBoxTypeA.eMessageType.Message_OK, null);
		}
		else
		{
			// Saves num under a key built from the act; act 2 with num 5 stores 5 under
			// "ActSelectPosiont_2".
			GameDataSerializeManager.SetIntUserID(string.Format("ActSelectPosiont_{0}", Global.PlayerInfo.CurrentAct), num);
			SceneLobby lobbyScene = Global.GetLobbyScene();
			if (lobbyScene != null)
			{
				lobbyScene.OnReadyOpen();
			}
		}
	}

	public void OnTween()
	{
		if (this.TweenScript == null)
		{
			return;
		}
		// Only a backward play, such as closing, goes on to deactivate the panel.
		if (this.TweenScript.direction == AnimationOrTween.Direction.Forward)
		{
			return;
		}
		if (base.gameObject != null)
		{
			NGUITools.SetActive(base.gameObject, false);
		}
	}

	public bool IsTweenPlay()
	{
		// This is true while the TweenPosition component is enabled, and false when there is none.
		return !(this.TweenScript == null) && this.TweenScript.enabled;
	}

	public void OnDayofWeekDungeonButton()
	{
		SceneLobby lobbyScene = Global.GetLobbyScene();
		int stageCount = lobbyScene.getStageCount();
		// Below SceneLobby.daymodelopenCount cleared stages, the lobby shows not-open message 4
		// and nothing else changes.
		if (stageCount < SceneLobby.daymodelopenCount)
		{
			Global.GetLobbyScene().showGameSystemnotOpen(4);
			return;
		}
		// The handlers here set openMode to 0 for day-of-week, 1 for special and 2 for story.
		Global.openMode = 0;
		if (lobbyScene != null)
		{
			int week = Global.GetWeekDay();
			// The world is chosen by matching its SpawnTableType against Global.GetWeekDay().
			// Nothing opens if no world matches.
			DBC_Attribute_World first = DBC_Attribute_World.First((DBC_Attribute_World d) => d.SpawnTableType == week);
			Debug.Log("world = " + first);
			if (first != null)
			{
				// PrevAct keeps the act that was current before CurrentAct switches to the
				// day-of-week world.
				Global.PlayerInfo.PrevAct = Global.PlayerInfo.CurrentAct;
				Global.PlayerInfo.CurrentAct = first.ID;
				lobbyScene.OpenDayofWeekStage();
			}
		}
	}

	public void OnSpecialDungeonButton()
	{
		SceneLobby lobbyScene = Global.GetLobbyScene();
		int stageCount = lobbyScene.getStageCount();
		if (stageCount < SceneLobby.wuxianopenCount)
		{
			Global.GetLobbyScene().showGameSystemnotOpen(5);
			return;
		}
		// This uses the same stage-count gate as OnStartGameButton (wuxianopenCount, message 5).
		Global.openMode = 1;
		if (lobbyScene != null)
		{
			Global.PlayerInfo.PrevAct = Global.PlayerInfo.CurrentAct;
			lobbyScene.OpenRankDungeon();
		}
	}

	public void OnStoryDungeonButton()
	{
		Global.openMode = 2;
		// The story dungeon doesn't open a screen here. It sends an REQ_TreasureBox packet and
		// hides the new-task hand, with no stage-count check.
		REQ_TreasureBox packet = new REQ_TreasureBox();
		NetSendManager.Get.Send_Box(packet);
		NewTask newTask = Global.GetNewTask();
		newTask.SetNewHandHide();
	}

	public void OnStartGameButton()
	{
		SceneLobby lobbyScene = Global.GetLobbyScene();
		int stageCount = lobbyScene.getStageCount();
		if (stageCount < SceneLobby.wuxianopenCount)
		{
			Global.GetLobbyScene().showGameSystemnotOpen(5);
			return;
		}
		// The same value is matched against the world's SpawnTableType and the stage's
		// StageTableName.
		int type = 5;
		DBC_Attribute_World first = DBC_Attribute_World.First((DBC_Attribute_World d) => d.SpawnTableType == type);
		if (first != null)
		{
			Global.PlayerInfo.CurrentAct = first.ID;
			// Map_Level 0 selects the opening stage of that table.
			DBC_Attribute_Stage first2 = DBC_Attribute_Stage.First((DBC_Attribute_Stage d) => d.StageTableName == type && d.Map_Level == 0);
			if (first2 != null)
			{
				Global.PlayerInfo.CurrentStageID = first2.ID;
				if (lobbyScene != null)
				{
					// The rank dungeon opens only when both the world and its level-0 stage were
					// found.
					lobbyScene.OnReadyRankDungen();
				}
			}
		}
	}
}
