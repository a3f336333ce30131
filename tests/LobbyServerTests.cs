using System.Collections.Generic;
using Protocol;
using UnityEngine;
using Xunit;

/// <summary>The lobby's jobs through the server stand-in, from the button to the result.</summary>
public class LobbyServerTests : LobbyTest {
	static string Label(GameObject panel, string name) {
		return Global.GetChild(panel, name).GetComponent<UILabel>().text;
	}

	int Count(string request) {
		return Server.Requests.FindAll(r => r == request).Count;
	}

	[Fact]
	public void HeartTickIsSentAgainOnlyWhenTheTimerRunsOut() {
		// full hearts: no time to a next heart shows, and no tick follows
		UILabel time = Global.GetLobbyCommonScene().TopInfoScript.HeartTimeLabel;
		// The count is read before the frames run, so only ticks those frames send are compared.
		int ticks = Count("REQ_TICK");
		EngineLoop.Run(5, 0.1f);
		Assert.Equal(ticks, Count("REQ_TICK"));
		Assert.Equal("", time.text);

		// a heart due in a second: its time shows, and when it has run out the lobby asks again
		Server.Player.UserInfoData.Heart = 4;
		// The last heart use is set back by the refresh time less one second, so the next heart is
		// due one second from now; with a refresh of 300 it reads 299 seconds ago.
		Server.Player.UserInfoData.HeartUseTime = System.DateTime.Now.AddSeconds(1 - Server.Player.HeartRefresh);
		GameNetSendWrapperManager.Get.SendTick();
		EngineLoop.Run(2, 0.1f);
		Assert.NotEqual("", time.text);
		ticks = Count("REQ_TICK");
		// The timer follows the real clock, not frame time, so the test sleeps past the one
		// second; 1100 ms leaves a margin.
		System.Threading.Thread.Sleep(1100);
		EngineLoop.Run(3, 0.1f);
		Assert.True(Count("REQ_TICK") > ticks);
		// The tick refills the heart from 4 to 5, and at full hearts the label empties again.
		Assert.Equal(5, Global.PlayerInfo.UserInfoData.Heart);
		Assert.Equal("", time.text);
		ticks = Count("REQ_TICK");
		// At full hearts the frames must send no further tick.
		EngineLoop.Run(5, 0.1f);
		Assert.Equal(ticks, Count("REQ_TICK"));
	}

	[Fact]
	public void StageReplyFillsTheClearedStagesAndOpensTheFeatures() {
		// Entry has already copied the server's stage list.
		Assert.Equal(Server.Player.StageList.ConvertAll(s => s.StageID), Global.PlayerInfo.StageList.ConvertAll(s => s.StageID));
		Assert.False(Lobby.petlock.activeSelf);
		Assert.True(Lobby.weaponlock.activeSelf);

		// Levels 3 to 15 add 13 stages, ids 1003 to 1015; with the two at entry that makes 15,
		// enough to lift every feature lock.
		for (int level = 3; level <= 15; level++)
			Server.Player.StageList.Add(new Protocol.StageData { StageID = 1000 + level });
		GameNetSendWrapperManager.Get.SendStage();
		EngineLoop.Frame(0.03f);
		Assert.Equal(15, Lobby.getStageCount());
		foreach (GameObject featureLock in new[] { Lobby.weaponlock, Lobby.petlock, Lobby.symbollock, Lobby.daylock, Lobby.wuxianlock })
			Assert.False(featureLock.activeSelf);
	}

	[Fact]
	public void WorldInfoGivesThePlayersAndFriendsHighestStages() {
		Lobby.OnFriendInviteOpen();
		EngineLoop.Frame(0.03f);
		Lobby.RuneHoldPanel.SendMessage("OnStoryDungeonButton");
		EngineLoop.Run(3, 0.03f);

		Assert.True(Lobby.StoryActStageListPanel.activeSelf);
		Assert.Equal(2, Global.PlayerInfo.HighStage);
		Assert.Equal(3, Global.PlayerInfo.GetClientFriendData("friend-1").HighStage);
	}

	[Fact]
	public void StageRankFillsTheFriendsScoresAndRanksThem() {
		// the friends came with the lobby's entry
		Global.PlayerInfo.CurrentStageID = 1001;
		// Opening the ready panel asks for the rank of the current stage, 1001.
		Lobby.OnReadyOpen();
		EngineLoop.Frame(0.03f);

		Assert.Equal(1200, Global.PlayerInfo.HightStageScore);
		GamePlayerListManager ranking = GamePlayerListManager.Get;
		Assert.Equal(1, ranking.GetRank("friend-1"));
		// The player's id here is "user-1"; its best of 1200 places it between the two friends.
		Assert.Equal(2, ranking.GetRank("user-1"));
		Assert.Equal(3, ranking.GetRank("friend-2"));
	}

	[Fact]
	public void BuyingAConsumableRaisesItsCountAndTakesThePrice() {
		Lobby.OnReadyOpen();
		EngineLoop.Frame(0.03f);
		// Slot2 holds the HP consumable, whose count goes from 1 to 2.
		UBuySlotItem slot = Lobby.ReadyStorePanel.transform.Find("Slot2").GetComponent<UBuySlotItem>();
		Assert.Equal(slot.CurrentStoreItem.Price.ToString(), Label(slot.gameObject, "BuyPriceLabel"));
		int gold = Global.PlayerInfo.UserInfoData.Gold;
		slot.OnBuyItem();
		EngineLoop.Frame(0.03f);

		Assert.Equal(2, Global.PlayerInfo.UserInfoData.ItemCount_HP);
		Assert.Equal(gold - slot.CurrentStoreItem.Price, Global.PlayerInfo.UserInfoData.Gold);
		// A leading "x" is trimmed, so the check holds whether the label reads "x2" or "2".
		Assert.Equal("2", Label(slot.gameObject, "ItemCountLabel").TrimStart('x'));
	}

	[Fact]
	public void BuyingACharacterShowsItAndOwnsItOrTellsWhatIsLacking() {
		// Character 2 is bought out of the 5000 gold the player starts with.
		ClientCharacterData gunner = Global.PlayerInfo.GetClientCharacterDataID(2);
		Lobby.OnCharBuyDlgOpen(gunner);
		Lobby.CharBuyDlgScript.OnBuy();
		EngineLoop.Frame(0.03f);

		Assert.True(Global.PlayerInfo.IsOwnedCharacter(2));
		Assert.True(Lobby.CharacterBuyResult.activeSelf);
		Assert.Equal("Gunner", Label(Lobby.CharacterBuyResult, "CharNameLabel"));
		Assert.Equal(5000 - gunner.AttributeChar.Price, Global.PlayerInfo.UserInfoData.Gold);
		// Closing the buy result leads on to the level-up result, showing the same character.
		Lobby.CharacterBuyResultScript.OnCloseFrame();
		Assert.Equal("Gunner", Label(Lobby.CharacterLevelUpResult, "NameLabel"));

		// With no crystals the priest cannot be bought; the box must name what is lacking.
		Global.PlayerInfo.UserInfoData.Crystal = 0;
		ClientCharacterData priest = Global.PlayerInfo.GetClientCharacterDataID(3);
		Lobby.OnCharBuyDlgOpen(priest);
		Lobby.CharBuyDlgScript.OnBuy();
		EngineLoop.Frame(0.03f);
		Assert.False(Global.PlayerInfo.IsOwnedCharacter(3));
		Assert.True(UCommonMessageBoxTypeA.Get.gameObject.activeSelf);
		Assert.Contains("Crystal", Label(UCommonMessageBoxTypeA.Get.gameObject, "Message"));
	}

	[Fact]
	public void BuyingAndUpgradingAPetShowsTheResult() {
		Lobby.OnPetListOpen();
		EngineLoop.Frame(0.03f);
		UPetListSelectItem cell = System.Array.Find(Lobby.CharacterListPanel.GetComponentsInChildren<UPetListSelectItem>(), c => Label(c.gameObject, "NameLabel") == "Fox");
		cell.selectOrReinforcementButton();
		Assert.True(Lobby.PetUpgradeDlgPanel.activeSelf);
		// The buy goes through the confirm box, so OK is clicked before the frame runs.
		Lobby.PetUpgradeDlgPanelScript.OnBuyButton();
		UCommonMessageBoxTypeA.Get.MBOkButton.SendMessage("OnClick");
		EngineLoop.Frame(0.03f);
		Assert.True(Global.PlayerInfo.IsOwnedPet(2));
		Assert.False(Global.GetChild(cell.gameObject, "BuyPriceLabel").activeInHierarchy);
		Assert.True(Lobby.CharacterBuyResult.activeSelf);
		// the pet's attributes show after the reveal, without a character's
		EngineLoop.Run(60, 0.03f);
		Assert.Equal(new List<string> { "Attack 15" }, Texts(Lobby.CharacterBuyResult, "PetAttack"));
		Assert.Empty(Texts(Lobby.CharacterBuyResult, "CharHPLabel"));

		// the open dialog follows the upgraded pet, so it upgrades again
		ClientPetData owl = Global.PlayerInfo.GetPetStoreDataID(1);
		// The dialog is opened on Owl, id 1; each upgrade replaces it, first with id 4, then with
		// id 7.
		Lobby.OpenPetUpgrade(owl);
		Lobby.PetUpgradeDlgPanelScript.OnUpgradeLeftButtonClick();
		EngineLoop.Frame(0.03f);
		Assert.True(Global.PlayerInfo.IsOwnedPet(4));
		Assert.False(Global.PlayerInfo.IsOwnedPet(1));
		Assert.True(Lobby.CharacterLevelUpResult.activeSelf);
		Assert.Equal("Lv.2", Label(Lobby.CharacterLevelUpResult, "LevelLabel"));
		Lobby.PetUpgradeDlgPanelScript.OnUpgradeRightButtonClick();
		EngineLoop.Frame(0.03f);
		Assert.True(Global.PlayerInfo.IsOwnedPet(7));
		// Gold ends at 5000 − 1000 − 1500 = 2500 after the spending above.
		Assert.Equal(5000 - 1000 - 1500, Global.PlayerInfo.UserInfoData.Gold);
		Assert.False(Global.GetChild(Lobby.PetUpgradeDlgPanel, "RightRuneLabel").activeInHierarchy);
		// Only one Owl cell may remain, at Lv3: an upgrade replaces the cell rather than adding
		// one.
		List<string> owls = new List<string>();
		foreach (UPetListSelectItem pet in Lobby.CharacterListPanel.GetComponentsInChildren<UPetListSelectItem>())
			if (Label(pet.gameObject, "NameLabel") == "Owl")
				owls.Add(Label(pet.gameObject, "LevelLabel"));
		Assert.Equal(new List<string> { "Lv3" }, owls);
	}

	[Fact]
	public void RuneBoxDrawsRunesAndAddsThem() {
		Lobby.OnRuneSummonOpen();
		// Price row 6 is drawn directly; it spends the rune ticket down to 0.
		Lobby.RuneSummonResultDlgScript.SetInfo(DBC_Lottery_Price.GetById(6));
		EngineLoop.Frame(0.03f);

		UserInfo user = Global.PlayerInfo.UserInfoData;
		Assert.Equal(0, user.RuneTicket);
		int runes = user.BlueRune + user.RedRune + user.GreenRune + user.PurpleRune + user.GreyRune + user.GoldRune;
		Assert.True(runes > 0);
		Assert.Contains("x" + runes, LabelsOf(Lobby.RuneSummonResultDlg));
	}

	[Fact]
	public void FriendInfoSendsAHeartATeaseOnceAMinuteAndAHelpRequest() {
		Lobby.OnHeartGiftOpen();
		EngineLoop.Frame(0.03f);
		UFriendInfo info = Lobby.FriendInfoPanelScript;
		UCommonMessageBoxTypeA box = UCommonMessageBoxTypeA.Get;
		// Each action starts from the friend's profile, opened afresh.
		System.Action open = () => {
			InputLine.Lookup("PhotoTexture#1").SendMessage("OnClick");
			EngineLoop.Frame(0.03f);
		};
		System.Action ok = () => {
			box.MBOkButton.SendMessage("OnClick");
			EngineLoop.Frame(0.03f);
		};

		open();
		Assert.Equal("Ann", Label(Lobby.FriendInfoPanel, "NameLabel"));
		Assert.Equal("Best score 1500", Label(Lobby.FriendInfoPanel, "HighScoreLabel"));
		info.OnHeart();
		ok();
		open();
		// A second heart to the same friend still reaches the server, which refuses it; hence two
		// REQ_HEART below.
		info.OnHeart();
		ok();
		Assert.Equal("already sent to Ann", Label(box.gameObject, "Message"));
		open();
		info.OnTease();
		ok();
		open();
		// The second tease within the minute must send no second request.
		info.OnTease();
		ok();
		// Opened from the help list, the profile shows the help button instead of the heart
		// button.
		Lobby.OnFriendHelpListOpen();
		EngineLoop.Frame(0.03f);
		open();
		Assert.True(info.HelpButtonObject.activeSelf);
		Assert.False(info.HeartButtonObject.activeSelf);
		info.OnHelp();
		ok();

		Assert.Equal(2, Count("REQ_HEART"));
		Assert.Equal(1, Count("REQ_REQUEST"));
		Assert.Equal(1, Count("REQ_SAVE_FRIEND_HELP"));
		Assert.Contains("friend-1", Global.PlayerInfo.ReqFriends);
		Assert.Equal(2, Global.PlayerInfo.GetInviteFriendPageData(0).InviteFriendDataList.Count);
	}

	[Fact]
	public void MailAndDailySignIn() {
		Lobby.OnMailListOpen();
		EngineLoop.Frame(0.03f);
		Assert.Equal(new List<string> { "Ann", "Bob", "Bob" }, Texts(Lobby.MailListPanel, "SenderLabel"));
		int hearts = Global.PlayerInfo.UserInfoData.Heart;
		// Accepting mail #1 adds a heart; deleting the next #1 leaves only mail-3.
		InputLine.Lookup("AcceptButton#1").SendMessage("OnClick");
		EngineLoop.Frame(0.03f);
		InputLine.Lookup("DeleteButton#1").SendMessage("OnClick");
		EngineLoop.Frame(0.03f);
		Lobby.OnMailListOpen();
		EngineLoop.Frame(0.03f);
		Assert.Equal(new List<string> { "mail-3" }, Global.PlayerInfo.MailIDList);
		Assert.Equal(new List<string> { "sent you a heart." }, Texts(Lobby.MailListPanel, "MessageLabel"));
		Assert.Equal(hearts + 1, Global.PlayerInfo.UserInfoData.Heart);

		int gold = Global.PlayerInfo.UserInfoData.Gold;
		Lobby.OnEveryDayLoginOpen();
		EngineLoop.Frame(0.03f);
		Assert.True(Lobby.EveryDayLogin.activeSelf);
		// Opening the sign-in on day 1 credits that day's gold at once and marks it taken.
		Assert.Equal(1, Global.day);
		UEveryDayAwardItem today = Lobby.EveryDayLogin.GetComponentsInChildren<UEveryDayAwardItem>()[0];
		Assert.True(today.isToday);
		Assert.True(today.AlreadyTake.activeSelf);
		Assert.False(today.CanTake.activeSelf);
		Assert.Equal(gold + DBC_Daily_Present.GetById(1).Count01, Global.PlayerInfo.UserInfoData.Gold);
	}

	[Fact]
	public void APlatformPurchaseIsNotPaidWhateverItsRow() {
		// the gold pack is priced in crystals, yet the platform's word does not pay for it
		Lobby.OnGoldShopOpen();
		EngineLoop.Run(3, 0.03f);
		Lobby.StoreListPanel.GetComponentsInChildren<UHeartStoreItem>()[0].OnBuy();
		// The confirm box is hidden so that the message read below is the purchase reply.
		UCommonMessageBoxTypeA.Get.gameObject.SetActive(false);
		GameObject.Find("MessageReceiver").SendMessage("OnPurchaseSuccessful", "ok");
		EngineLoop.Frame(0.03f);

		Assert.Equal(1, Count("REQ_CASH_BUY"));
		Assert.Equal("not paid", Label(UCommonMessageBoxTypeA.Get.gameObject, "Message"));
		// Neither side's crystals or gold change.
		Assert.Equal(30, Server.Player.UserInfoData.Crystal);
		Assert.Equal(5000, Server.Player.UserInfoData.Gold);
		Assert.Equal(5000, Global.PlayerInfo.UserInfoData.Gold);
	}

	static List<string> LabelsOf(GameObject panel) {
		List<string> texts = new List<string>();
		// Inactive labels are included too.
		foreach (UILabel label in panel.GetComponentsInChildren<UILabel>(true))
			texts.Add(label.text);
		return texts;
	}
}
