using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// Each fact runs against the lobby the LobbyTest base has entered, and checks the requests sent,
/// the panels shown and the label texts.
/// </summary>
public class LobbyTests : LobbyTest {
	static string Label(GameObject panel, string name) {
		return Global.GetChild(panel, name).GetComponent<UILabel>().text;
	}

	[Fact]
	public void EnteringTheLobbySendsItsRequestsPlaysMusicAndSetsThePanels() {
		// The stage table must already have rows, or the stage checks below would pass over
		// nothing.
		Assert.True(DBC_Attribute_Stage.RawCount() > 0);
		// Only membership is checked, so the order of the requests and any extra requests do not
		// matter.
		foreach (string request in new[] { "REQ_TICK", "REQ_STAGE", "REQ_MESSAGE_COUNT", "REQ_OPTION", "REQ_SENT_LIST" })
			Assert.Contains(request, Server.Requests);
		Assert.NotNull(Lobby.BGM);
		Assert.True(Lobby.BGM.activeSelf);
		Assert.True(Lobby.CharacterStatePanel.activeSelf);
		Assert.True(Lobby.RuneHoldPanel.activeSelf);
		Assert.False(Lobby.StoreListPanel.activeSelf);
		Assert.False(Lobby.ReadyStorePanel.activeSelf);
		Assert.False(Lobby.WeaponEnchantDlg.activeSelf);
	}

	[Fact]
	public void StoryButtonOpensTheActsStageMap() {
		Lobby.RuneHoldPanel.SendMessage("OnStoryDungeonButton");
		// The story button only sets openMode to 2. The map is then opened directly, and 30 frames
		// of 0.1 s give its replies time to arrive.
		Assert.Equal(2, Global.openMode);
		Lobby.OpenStoryActStageList();
		EngineLoop.Run(30, 0.1f);

		Assert.True(Lobby.StoryActStageListPanel.activeSelf);
		Assert.Contains("REQ_TREASURE_BOX", Server.Requests);
		Assert.Contains("REQ_WORLD_INFO", Server.Requests);
		List<GameObject> items = Lobby.StoryActStageListScript.StageItemList;
		// The default player has cleared the first two stages. So item 1 shows cleared, item 2
		// (stage 3) shows open and item 3 (stage 4) is locked.
		Assert.Equal("1", Label(items[0], "StageNumLabel"));
		Assert.True(Global.GetChild(items[1], "ClearObject").activeSelf);
		Assert.True(Global.GetChild(items[2], "OpenObject").activeSelf);
		Assert.True(Global.GetChild(items[3], "LockObject").activeSelf);
	}

	[Fact]
	public void TheMapHoldsEveryStoryStageAndTheNextStageButtonOpensTheOneAfterTheLastCleared() {
		// The lobby is rebuilt with stages 1003 to 1008 cleared on top of the default two, so 1009
		// is the next stage.
		Reenter(p => { for (int level = 3; level <= 8; level++) p.StageList.Add(new Protocol.StageData { StageID = 1000 + level, Star = 3 }); });
		Global.GetChild(Lobby.RuneHoldPanel, "GameNextButton").SendMessage("OnClick");
		Assert.True(Lobby.ReadyStorePanel.activeSelf);
		// 1008 is the last stage cleared, and 1000 + 9 = 1009 is the one after it.
		Assert.Equal(1009, Global.PlayerInfo.CurrentStageID);

		Lobby.OnReadyBack();
		Lobby.RuneHoldPanel.SendMessage("OnStoryDungeonButton");
		EngineLoop.Run(30, 0.1f);
		List<GameObject> items = Lobby.StoryActStageListScript.StageItemList;
		// The map holds one item per row of stage table 0, not only the stages the player has
		// reached.
		Assert.Equal(DBC_Attribute_Stage.RawCount(s => s.StageTableName == 0), items.Count);
		// items[8] is stage 9, which is open because 1008 is cleared.
		Assert.Equal("9", Label(items[8], "StageNumLabel"));
		Assert.True(Global.GetChild(items[8], "OpenObject").activeSelf);
		// items[9] (stage 10) is still locked. Selecting it shows the WOLRD_TEXT_02 text and
		// leaves the ready panel closed.
		items[9].SendMessage("OnSelectStage");
		Assert.Equal(Global.GetUITableString(Type_UIText.WOLRD_TEXT_02), Label(UCommonMessageBoxTypeA.Get.gameObject, "Message"));
		Assert.False(Lobby.ReadyStorePanel.activeSelf);
	}

	[Fact]
	public void ReadyPanelShowsTheConsumablesAndAsksForTheStageRank() {
		// A stage is picked before the ready panel opens, because the rank request is for that
		// stage.
		Global.PlayerInfo.CurrentStageID = 1001;
		Lobby.OnReadyOpen();
		EngineLoop.Run(2, 0.03f);

		Assert.True(Lobby.ReadyStorePanel.activeSelf);
		Assert.Contains("REQ_STAGE_RANK", Server.Requests);
	}

	[Fact]
	public void TheReadyPanelsStartSpendsAHeartAndTheItemsTakenWhichActInThePickedStage() {
		// Scenes are registered so that the start can really leave the lobby, which the missing
		// LobbyScene later proves.
		Host.RegisterScenes();
		// The server offers a helper for stage 1002 only.
		Server.Player.HelpFriends[1002] = "friend-1";
		Global.PlayerInfo.CurrentStageID = 1002;
		Lobby.OnReadyOpen();
		// the friend call and the potion go in; the fence, of which the player has none, stays out
		foreach (string slot in new[] { "Slot1", "Slot2", "Slot3" })
			Global.GetChild(Lobby.ReadyStorePanel, slot).SendMessage("OnSelectItem");
		// Slot3's toggle stays off because the player holds no fences.
		Assert.False(Global.GetChild(Lobby.ReadyStorePanel, "Slot3").GetComponent<UIToggle>().value);
		Lobby.ReadyStorePanel.SendMessage("OnGameStart");
		EngineLoop.Run(4, 0.03f);

		Assert.Null(GameObject.Find("LobbyScene"));
		Assert.Equal(1002, GameClearManager.Get.Stage_Data.ID);
		// 5 hearts less the one spent by the start.
		Assert.Equal(4, Server.Player.UserInfoData.Heart);
		// Both counts drop to zero because the player held one of each item.
		Assert.Equal(new[] { 0, 0 }, new[] { Server.Player.UserInfoData.ItemCount_CallFriend, Server.Player.UserInfoData.ItemCount_HP });
		// Attribute rows 1 and 2 are equipped, one for each item taken.
		Assert.Equal(new[] { 1, 2 }, Global.AttributeInfo.EquipStoreItems.ConvertAll(i => i.Attribute.ID));
		// the potion's 50 HP on top of the Hunter's 100, and Ann's helper offered
		Assert.Equal(new[] { 150, 150 }, new[] { Global.AttributeInfo.MaxHP, Global.AttributeInfo.HP });
		UCallFriend call = GameObject.Find("UIGameRoot").GetComponentInChildren<UCallFriend>();
		Assert.True(call.BackSprite.gameObject.activeSelf);
		Assert.Equal("Ann", call.Friend_Name);
		Assert.Equal(2, call.AI_Character_ID);
	}

	[Fact]
	public void FeatureButtonsStayLockedUntilEnoughStoryStagesAreCleared() {
		// Seven cleared stages are one short, so the not-open notice shows and the act stays
		// unchanged.
		int act = Global.PlayerInfo.CurrentAct;
		ClearStoryStages(7);
		Lobby.RuneHoldPanel.SendMessage("OnDayofWeekDungeonButton");
		Assert.True(Lobby.gamesytemNotOpen.activeSelf);
		Assert.Equal(act, Global.PlayerInfo.CurrentAct);

		ClearStoryStages(8);
		// The notice is hidden by hand so that the check below sees only what the second press
		// does.
		Lobby.gamesytemNotOpen.SetActive(false);
		Lobby.RuneHoldPanel.SendMessage("OnDayofWeekDungeonButton");
		EngineLoop.Run(30, 0.1f);
		Assert.False(Lobby.gamesytemNotOpen.activeSelf);
		Assert.True(Lobby.DayofWeekStagePanel.activeSelf);
		// The act opened is the world row whose spawn table type is today's weekday.
		DBC_Attribute_World today = DBC_Attribute_World.GetById(Global.PlayerInfo.CurrentAct);
		Assert.Equal(Global.GetWeekDay(), today.SpawnTableType);
		Assert.Equal("2", Label(Lobby.DayofWeekStageScript.StageList[1].gameObject, "StageNumLabel"));
	}

	[Fact]
	public void CharacterListShowsOneEntryAClass() {
		Lobby.OnCharacterListOpen();
		EngineLoop.Run(2, 0.03f);

		Assert.True(Lobby.CharacterListPanel.activeSelf);
		List<string> names = new List<string>();
		foreach (UCharacterListSelectItem item in Lobby.CharacterListPanel.GetComponentsInChildren<UCharacterListSelectItem>())
			names.Add(item.NameLabel.text + " " + item.LevelLabel.text);
		// One entry per class, in table order, each at level 1.
		Assert.Equal(new List<string> { "Hunter Lv.1", "Gunner Lv.1", "Priest Lv.1", "Zaha Lv.1" }, names);
	}

	[Fact]
	public void PetListIsLockedBeforeTwoStagesAndOpensAfter() {
		// With one stage cleared, the pet list does not open the character list panel.
		ClearStoryStages(1);
		Lobby.OnPetListOpen();
		Assert.False(Lobby.CharacterListPanel.activeSelf);
		ClearStoryStages(2);
		Lobby.OnPetListOpen();
		Assert.True(Lobby.CharacterListPanel.activeSelf);
		Assert.True(Lobby.CharacterListPanelScript.PetListSelectScript.gameObject.activeSelf);
	}

	[Fact]
	public void TheEquippedCharacterIsUpgradedToItsLastLevel() {
		Lobby.OnCharacterUpgradeDlgOpen();
		Assert.Equal("Lv.2", Label(Lobby.CharacterUpgradeDlgPanel, "NextLevelLabel"));
		Assert.Equal("120", Label(Lobby.CharacterUpgradeDlgPanel, "NextHPLabel"));
		// Level 1 to 2 costs 1000.
		Assert.Equal("1000", Label(Lobby.CharacterUpgradeDlgPanel, "PriceLabel"));
		GameObject button = Global.GetChild(Lobby.CharacterUpgradeDlgPanel, "RightRune");
		button.SendMessage("OnClick");
		EngineLoop.Frame(0.03f);
		Assert.True(Lobby.CharacterLevelUpResult.activeSelf);
		Assert.Equal("Lv.2", Label(Lobby.CharacterLevelUpResult, "LevelLabel"));
		// 5000 − 1000 = 4000.
		Assert.Equal(4000, Global.PlayerInfo.UserInfoData.Gold);
		// the result's OK closes it and the upgrade hand goes on to the dialog's close button
		Global.GetChild(Lobby.CharacterLevelUpResult, "OKButton").SendMessage("OnClick");
		Assert.False(Lobby.CharacterLevelUpResult.activeSelf);
		Assert.Equal(Global.GetChild(Lobby.CharacterUpgradeDlgPanel, "CloseButton").transform, NewTask.Get.Hand.transform.parent);
		// The next level, 2 to 3, costs 1500.
		Assert.Equal("1500", Label(Lobby.CharacterUpgradeDlgPanel, "PriceLabel"));

		button.SendMessage("OnClick");
		EngineLoop.Frame(0.03f);
		Assert.Equal("Lv.3", Label(Lobby.CharacterUpgradeDlgPanel, "CurrentLevelLabel"));
		Assert.Equal("MAX", Label(Lobby.CharacterUpgradeDlgPanel, "NextLevelLabel"));
		// At the last level the upgrade button and the price are hidden.
		Assert.False(button.activeInHierarchy);
		Assert.False(Global.GetChild(Lobby.CharacterUpgradeDlgPanel, "PriceLabel").activeInHierarchy);
		Assert.Equal(7, Global.PlayerInfo.CharInfoData.EquipCharacterID);

		// at the last level the server refuses
		Lobby.CharacterUpgradeDlgPanel.SendMessage("OnUpgradeButton");
		EngineLoop.Frame(0.03f);
		Assert.Equal("cannot upgrade character 7", Label(UCommonMessageBoxTypeA.Get.gameObject, "Message"));
		// 5000 − 1000 − 1500 = 2500, so the refused upgrade takes no gold.
		Assert.Equal(2500, Server.Player.UserInfoData.Gold);
		// closing the dialog takes the hand on to the character list's close button
		Global.GetChild(Lobby.CharacterUpgradeDlgPanel, "CloseButton").SendMessage("OnClick");
		Assert.False(Lobby.CharacterUpgradeDlgPanel.activeSelf);
		Assert.Equal(Global.GetChild(Lobby.CharacterListPanel, "CloseButton").transform, NewTask.Get.Hand.transform.parent);
	}

	[Fact]
	public void StoreListsTheStoresRows() {
		Lobby.OnRubyShopOpen();
		EngineLoop.Run(3, 0.03f);

		Assert.True(Lobby.StoreListPanel.activeSelf);
		Assert.Contains("REQ_STORE_LIST", Server.Requests);
		// Tab 1 rows are shown in table order. Tabs 2 and 3 are only counted.
		List<string> rows = DBC_Store_List.Select(s => s.Tab == 1).ConvertAll(s => s.Name);
		List<string> shown = new List<string>();
		foreach (URubyStoreItem item in Lobby.StoreListPanel.GetComponentsInChildren<URubyStoreItem>())
			shown.Add(item.NameLabel.text);
		Assert.Equal(rows, shown);
		Assert.Equal(DBC_Store_List.RawCount(s => s.Tab == 2), Global.PlayerInfo.GetGoldStoreCount());
		Assert.Equal(DBC_Store_List.RawCount(s => s.Tab == 3), Global.PlayerInfo.GetHeartStoreCount());
	}

	[Fact]
	public void RuneBoxShowsItsPrice() {
		Lobby.OnRuneSummonOpen();
		Assert.True(Lobby.RuneSummonPanel.activeSelf);
		// The label shows the player's rune ticket count as text.
		Assert.Equal(Global.PlayerInfo.UserInfoData.RuneTicket.ToString(), Label(Lobby.RuneSummonPanel, "KeyCountLabel"));
	}

	[Fact]
	public void ShownUITextsAreTheirRowsWithTheCallersValues() {
		Lobby.OnSetupOpen();
		Lobby.OnThanksgivingDayOpen();
		EngineLoop.Frame(0.03f);
		foreach (UILabel label in Lobby.UILobbyRoot.GetComponentsInChildren<UILabel>())
			Assert.False(System.Enum.IsDefined(typeof(Type_UIText), label.text), label.text);
		// The caller's value 30 is filled into the row's text.
		Assert.Equal("Collect 30 cakes", Label(Lobby.ThanksgivingDayPanel, "RewardItemDescLabel_02"));
		// Only the year and a dash are checked, so the rest of the period's format may vary.
		Assert.Contains(Global.ThankgivigEndTime.Year + "-", Label(Lobby.ThanksgivingDayPanel, "PeriodDescLabel"));
	}

	[Fact]
	public void MessageBoxCallsBackAndHidesOnOk() {
		bool? answer = null;
		// The callback receives true for OK.
		UCommonMessageBoxTypeA.Get.SendMsg("Sure?", UCommonMessageBoxTypeA.eMessageType.Message_OK_NO, ok => answer = ok);
		GameObject box = UCommonMessageBoxTypeA.Get.gameObject;
		Assert.True(box.activeSelf);
		Assert.Equal("Sure?", Label(box, "Message"));

		EngineLoop.Frame(0.03f);
		UCommonMessageBoxTypeA.Get.MBOkButton.SendMessage("OnClick");
		Assert.True(answer);
		Assert.False(box.activeSelf);
	}

	[Fact]
	public void PlatformSoundSettingStopsAndStartsTheMusic() {
		GameObject platform = GameObject.Find("MessageReceiver");
		// The platform sends the sound setting as the string "false" or "true". "false" removes
		// the BGM object.
		platform.SendMessage("OnMyMessage1", "false");
		Assert.Null(Lobby.BGM);
		// The default passed is true, so false can only come from the value stored for the user.
		Assert.False(GameDataSerializeManager.GetBoolUserID("BGM", true));

		platform.SendMessage("OnMyMessage1", "true");
		Assert.NotNull(Lobby.BGM);
		// The default passed is false here for the same reason.
		Assert.True(GameDataSerializeManager.GetBoolUserID("BGM", false));
	}
}
