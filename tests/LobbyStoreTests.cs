using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>The lobby's purchases, gifts, packs, ranked list, world change and pop-up queue, from the button to the screen.</summary>
public class LobbyStoreTests : LobbyTest {
	static string Label(GameObject panel, string name) {
		return Global.GetChild(panel, name).GetComponent<UILabel>().text;
	}

	UCommonMessageBoxTypeA Box { get { return UCommonMessageBoxTypeA.Get; } }
	GameObject Platform { get { return GameObject.Find("MessageReceiver"); } }

	[Fact]
	public void AHeartPackWithoutEnoughCrystalsShowsTheRefusal() {
		// Five crystals are too few for the pack, so hearts stay at 5.
		Server.Player.UserInfoData.Crystal = 5;
		Lobby.OnHeartShopOpen();
		EngineLoop.Run(3, 0.03f);
		Lobby.StoreListPanel.GetComponentsInChildren<UHeartStoreItem>()[0].OnBuy();
		Box.MBOkButton.SendMessage("OnClick");
		EngineLoop.Frame(0.03f);

		Assert.True(Box.gameObject.activeSelf);
		Assert.Equal("not enough", Label(Box.gameObject, "Message"));
		Assert.Equal(5, Server.Player.UserInfoData.Heart);
	}

	[Fact]
	public void AnEventPackShowsItsRowAndItsPurchaseIsNotPaid() {
		// Event store 0 shows only its first pack.
		Lobby.showEventStore0();
		GameObject pack = Lobby.EventStoreScript.PackObjects[0];
		Assert.True(pack.activeSelf);
		Assert.False(Lobby.EventStoreScript.PackObjects[1].activeSelf);
		Assert.Equal("Starter Pack", Label(pack, "NameLabel"));
		Assert.Equal("29元", Label(pack, "PriceLabel"));
		Assert.Equal("Crystal x100, Gold x5000", Label(pack, "ItemLabel"));

		Lobby.EventStorePanel.SendMessage("OnBuy");
		// Even with the platform reporting success, the buy is not paid and crystals stay at 30.
		Platform.SendMessage("OnPurchaseSuccessful", "ok");
		EngineLoop.Frame(0.03f);
		Assert.Contains("REQ_BUY_GIFT", Server.Requests);
		Assert.Equal("not paid", Label(Box.gameObject, "Message"));
		Assert.Equal(30, Server.Player.UserInfoData.Crystal);
	}

	[Fact]
	public void AGemGiftIsCreditedToTheFriendNotTheBuyer() {
		// Cash purchases are paid in this test, unlike the others.
		Server.CashPaid = true;
		// a friend since the lobby's entry: the gift list asks for the friends and draws them
		Server.Player.Friends.Add(new Friend { ID = "friend-3", Name = "Cleo" });
		Lobby.OnRubyShopOpen();
		EngineLoop.Run(3, 0.03f);
		Global.GetChild(Lobby.StoreListPanel, "GiftButtonObject").SendMessage("OnClick");
		EngineLoop.Run(2, 0.03f);
		Assert.Equal(new List<string> { "Ann", "Bob", "Cleo" }, Texts(Lobby.RubyGiftFriendListPanel, "NameLabel"));
		// The give button is found by the name label on its parent.
		UIButtonMessage give = System.Array.Find(Lobby.RubyGiftFriendListPanel.GetComponentsInChildren<UIButtonMessage>(), b => Label(b.transform.parent.gameObject, "NameLabel") == "Bob");
		give.SendMessage("OnClick");
		Platform.SendMessage("OnPurchaseSuccessful", "ok");
		EngineLoop.Frame(0.03f);
		// Bob, the second friend, receives the 60 crystals; the buyer's own crystals stay at 30.
		Assert.Equal(60, Server.Player.Friends[1].Received.Crystal);

		// the gift tab a friend's profile opens buys for that friend
		Lobby.OnRubyGiftShopOpen(Global.PlayerInfo.GetClientFriendData("friend-1"));
		EngineLoop.Run(3, 0.03f);
		Lobby.StoreListPanelScript.RubyGiftListScript.GetComponentInChildren<URubyStoreItem>().OnBuy();
		Platform.SendMessage("OnPurchaseSuccessful", "ok");
		EngineLoop.Frame(0.03f);
		Assert.Equal(60, Server.Player.Friends[0].Received.Crystal);
		Assert.Equal(30, Server.Player.UserInfoData.Crystal);
	}

	[Fact]
	public void RankedDungeonListsThePlayersAndGivesTheRanksRewardOnce() {
		Lobby.OpenRankDungeon();
		EngineLoop.Run(3, 0.03f);
		Assert.Equal(new List<string> { "Ann", "Player", "Bob" }, Texts(Lobby.RankDungeonPanel, "NameLabel"));
		Assert.Equal(new List<string> { "4000", "3000", "2500" }, Texts(Lobby.RankDungeonPanel, "ScoreLabel"));
		Assert.Equal("2", Label(Lobby.RankDungeonPanel, "MyRankLabel"));
		Assert.Equal("第2-10名奖励", Label(Lobby.RankDungeonPanel, "MyRewardLabel"));

		GameObject button = Global.GetChild(Lobby.RankDungeonPanel, "RewardButton");
		button.SendMessage("OnClick");
		EngineLoop.Frame(0.03f);
		Assert.True(Lobby.RankDungeonRewardPanel.activeSelf);
		Assert.Equal("50", Label(Global.GetChild(Lobby.RankDungeonRewardPanel, "RankDungeonRewardItem(Clone)"), "ItemCountLabel"));
		// The rank reward adds 50 crystals to the 30, on both client and server.
		Assert.Equal(80, Global.PlayerInfo.UserInfoData.Crystal);
		Assert.Equal(80, Server.Player.UserInfoData.Crystal);

		// A second claim is refused and credits nothing.
		button.SendMessage("OnClick");
		EngineLoop.Frame(0.03f);
		Assert.Equal("reward already taken", Label(Box.gameObject, "Message"));
		Assert.Equal(80, Server.Player.UserInfoData.Crystal);
	}

	[Fact]
	public void EnteringAWorldOfAnotherClassAnnouncesItsClassForAWhile() {
		Lobby.RuneHoldPanel.SendMessage("OnStoryDungeonButton");
		// The current character fits the world, so no class pop-up shows.
		EngineLoop.Run(30, 0.1f);
		Assert.True(Lobby.StoryActStageListPanel.activeSelf);
		Assert.False(Lobby.CharChangePopupPanel.activeSelf);

		// Character 2 is bought and equipped so that the world's class differs.
		GameNetSendWrapperManager.Get.SendBuyCharacter(DBC_Attribute_Char.GetById(2).Buy_Char);
		EngineLoop.Frame(0.03f);
		GameNetSendWrapperManager.Get.SendSelectCharacter(2);
		EngineLoop.Frame(0.03f);
		Lobby.OpenRuneHold();
		EngineLoop.Run(30, 0.1f);
		Lobby.RuneHoldPanel.SendMessage("OnStoryDungeonButton");
		EngineLoop.Run(3, 0.03f);
		Assert.True(Lobby.CharChangePopupPanel.activeSelf);
		Assert.Equal("Dark Forest: Hunter only", Label(Lobby.CharChangePopupPanel, "CharChangePopupDescLabel"));
		// Another 2.5 s, 25 frames of 0.1 s, and the pop-up has hidden itself.
		EngineLoop.Run(25, 0.1f);
		Assert.False(Lobby.CharChangePopupPanel.activeSelf);
	}

	[Fact]
	public void ThePopUpQueueStartsAtEntryAndGoesOnAsEachPopUpCloses() {
		// a player who cleared level 2 meets the upgrade tutorial, which holds the queue until the upgrade
		Assert.True(GameCharacterTutorial.Get.IsTutorial());
		Lobby.OnCharacterUpgradeDlgOpen();
		Global.GetChild(Lobby.CharacterUpgradeDlgPanel, "RightRune").SendMessage("OnClick");
		EngineLoop.Frame(0.03f);
		Assert.False(GameCharacterTutorial.Get.IsTutorial());

		Lobby.OnPetListOpen();
		EngineLoop.Frame(0.03f);
		System.Array.Find(Lobby.CharacterListPanel.GetComponentsInChildren<UPetListSelectItem>(), c => Label(c.gameObject, "NameLabel") == "Fox").OnBuyButton();
		Box.MBOkButton.SendMessage("OnClick");
		EngineLoop.Frame(0.03f);
		// Closing the buy result brings the reward pop-up; the upgrade pop-up waits behind it.
		Lobby.CharacterBuyResultScript.OnCloseFrame();
		Assert.Equal("Fox x1", Label(Lobby.RewardPanel, "ItemNameLabel"));
		Assert.False(Lobby.ConditionUpgradePanel.activeSelf);

		Lobby.RewardPanel.SendMessage("OnClick");
		Assert.True(Lobby.ConditionUpgradePanel.activeSelf);
		Assert.Equal("Upgrade Hunter to Lv.3?", Label(Lobby.ConditionUpgradePanel, "DescLabel"));
		// closed, it lets the queue go on and asks again only at the third check (lobby entry)
		Lobby.ConditionUpgradeScript.OnCloseButton();
		// The first check after closing shows nothing; the next one asks again.
		PopupManager.Get.ShowPopup();
		Assert.False(Lobby.ConditionUpgradePanel.activeSelf);
		PopupManager.Get.ShowPopup();
		Assert.True(Lobby.ConditionUpgradePanel.activeSelf);
	}
}
