using System.Collections.Generic;
using Protocol;
using UnityEngine;
using Xunit;

/// <summary>The components the lobby scene holds on its own objects.</summary>
public class LobbyPanelTests : LobbyTest {
	static string Label(GameObject panel, string name) {
		return Global.GetChild(panel, name).GetComponent<UILabel>().text;
	}

	int Count(string request) {
		return Server.Requests.FindAll(r => r == request).Count;
	}

	UCommonMessageBoxTypeA Box { get { return UCommonMessageBoxTypeA.Get; } }

	[Fact]
	public void HeartPackShowsItselfAndIsBoughtAfterTheConfirmBox() {
		Lobby.OnHeartShopOpen();
		EngineLoop.Run(3, 0.03f);
		UHeartStoreItem pack = Lobby.StoreListPanel.GetComponentsInChildren<UHeartStoreItem>()[0];
		Assert.Equal("5 Hearts", Label(pack.gameObject, "NameLabel"));
		Assert.Equal("Store_Heart", Global.GetChild(pack.gameObject, "ItemSprite").GetComponent<UISprite>().spriteName);
		Assert.Equal("10", Label(pack.gameObject, "PriceLabel"));

		pack.OnBuy();
		Assert.Equal(0, Count("REQ_BUY_HEART"));
		Box.MBOkButton.SendMessage("OnClick");
		EngineLoop.Frame(0.03f);
		Assert.Equal(1, Count("REQ_BUY_HEART"));
		Assert.Equal(10, Global.PlayerInfo.UserInfoData.Heart);
	}

	[Fact]
	public void OwnedCharacterButtonChangesOnlyToAnotherCharacter() {
		GameNetSendWrapperManager.Get.SendBuyCharacter(DBC_Attribute_Char.GetById(2).Buy_Char);
		EngineLoop.Frame(0.03f);
		UOwnedCharacterButton current = Panel<UOwnedCharacterButton>("Current");
		current.SetInfo(Global.PlayerInfo.GetClientCharacterDataID(1));
		UOwnedCharacterButton other = Panel<UOwnedCharacterButton>("Other");
		other.SetInfo(Global.PlayerInfo.GetClientCharacterDataID(2));
		EngineLoop.Frame(0.03f);
		Assert.True(current.SelectSpriteObject.activeSelf);
		Assert.False(other.SelectSpriteObject.activeSelf);

		current.OnSelectCharacter();
		EngineLoop.Frame(0.03f);
		Assert.Equal(0, Count("REQ_SELECT_CHARACTER"));
		other.OnSelectCharacter();
		EngineLoop.Frame(0.03f);
		Assert.Equal(1, Count("REQ_SELECT_CHARACTER"));
		Assert.Equal(2, Global.PlayerInfo.CharInfoData.EquipCharacterID);
	}

	[Fact]
	public void PetCellsDrawTheirStateSelectAndBuy() {
		Lobby.OnPetListOpen();
		EngineLoop.Frame(0.03f);
		UPetListSelectItem[] cells = Lobby.CharacterListPanel.GetComponentsInChildren<UPetListSelectItem>();
		UPetListSelectItem owl = System.Array.Find(cells, c => Label(c.gameObject, "NameLabel") == "Owl");
		UPetListSelectItem fox = System.Array.Find(cells, c => Label(c.gameObject, "NameLabel") == "Fox");
		Assert.True(owl.ChoiceSprite.activeSelf);
		Assert.Equal(0.9f, owl.transform.localScale.x);
		Assert.True(fox.BuyButton.activeSelf);
		Assert.Equal(0.8f, fox.transform.localScale.x);

		owl.selectOrReinforcementButton();
		fox.OnBuyButton();
		Assert.Equal(0, Count("REQ_BUY_PET"));
		Box.MBOkButton.SendMessage("OnClick");
		EngineLoop.Frame(0.03f);
		Assert.Equal(1, Count("REQ_SELECT_PET"));
		Assert.Equal(1, Count("REQ_BUY_PET"));
		Assert.True(Global.PlayerInfo.IsOwnedPet(2));
	}

	[Fact]
	public void InviteListPagesTheInviteFriends() {
		Lobby.OnFriendInviteOpen();
		EngineLoop.Run(3, 0.03f);
		List<string> names = new List<string>();
		foreach (UFriendInviteItem slot in Lobby.FriendInviteListPanel.GetComponentsInChildren<UFriendInviteItem>())
			names.Add(slot.NameLabel.text);
		Assert.Equal(new List<string> { "Cleo", "Dan" }, names);
	}

	[Fact]
	public void NoticesShowTheirMessageAndTheInviteRewards() {
		UNoticeEvent notice = Panel<UNoticeEvent>("Notice");
		notice.ShowPopup(new NoticeInfo { ID = 7, Message = "Double gold today" }, true);
		Assert.Equal("Double gold today", Label(notice.gameObject, "NoticeLabel"));
		Assert.Equal(string.Format("{0:d}", System.DateTime.Now), PlayerPrefs.GetString("NoticeEventPopup7_user-1"));

		UNoticeEventInvite invite = Panel<UNoticeEventInvite>("Invite");
		DBC_Invitation_Reward reward = DBC_Invitation_Reward.Select()[0];
		invite.SetInfo(reward, 3);
		Assert.Equal("3 friends invited", Label(invite.gameObject, "TitleLabel"));
		Assert.Contains(DBC_Item.GetById(reward.ItemID01).Item_Name + " " + reward.Item_Count01, Label(invite.gameObject, "InviteCountDescLabel"));
	}

	[Fact]
	public void AttendanceCardShowsTheRewardsOfTheDayAndCard() {
		UNoticeAttendanceCardEvent card = Panel<UNoticeAttendanceCardEvent>("AttendanceCard");
		card.SetInfo(1, 2);
		Assert.Equal("2", Label(card.gameObject, "DayLabel"));
		card.OnSecondCard();
		EngineLoop.Run(15, 0.1f);

		Assert.False(card.gameObject.activeSelf);
		Assert.True(Lobby.NoticeAttendanceCardEventResult.activeSelf);
		DBC_Daily_Present row = DBC_Daily_Present.First(d => d.Daily_Count == 2 && d.CardType == 2);
		Assert.Equal("Today's reward: " + row.Count01, Label(Lobby.NoticeAttendanceCardEventResult, "ItemCount01"));
	}

	[Fact]
	public void CouponIsSentUpperCasedOnlyWithSeventeenCharacters() {
		UCouponEvent coupon = Panel<UCouponEvent>("Coupon");
		UILabel input = Global.GetChild(coupon.gameObject, "CouponInputLabel").GetComponent<UILabel>();
		input.text = "abc";
		coupon.OnOK();
		Assert.Equal(Global.GetUITableString(Type_UIText.EVNET_COUPON_TEXT_02), Label(Box.gameObject, "Message"));

		input.text = "abcde12345fghij67";
		coupon.OnOK();
		EngineLoop.Frame(0.03f);
		Assert.Equal(1, Count("REQ_COUPON"));
	}

	[Fact]
	public void StreakBonusIsClaimedOnlyOnceTheStreakIsLongEnough() {
		Lobby.OnEveryDayLoginOpen();
		EngineLoop.Frame(0.03f);
		UCountAward award = Lobby.EveryDayLogin.GetComponentInChildren<UCountAward>();
		award.OnTakeFirst();
		EngineLoop.Frame(0.03f);
		Assert.Equal(1, Count("REQ_DAILY_SIGN"));

		Server.Player.SignCount = 2;
		Server.Player.IsTodaySign = false;
		GameNetSendWrapperManager.Get.SendDailySign(0, 1);
		EngineLoop.Frame(0.03f);
		Assert.Equal(3, Global.signCount);
		int crystals = Global.PlayerInfo.UserInfoData.Crystal;
		award.OnTakeFirst();
		EngineLoop.Frame(0.03f);
		Assert.True(Global.conRewards[0].isDraw);
		Assert.Equal(crystals + 5, Global.PlayerInfo.UserInfoData.Crystal);
		UEveryDayAwardItem[] days = Lobby.EveryDayLogin.GetComponentsInChildren<UEveryDayAwardItem>();
		Assert.True(days[1].Pass.activeSelf);
		Assert.True(days[2].isToday);
		Assert.False(days[3].AlreadyTake.activeSelf || days[3].CanTake.activeSelf || days[3].Pass.activeSelf);
	}

	[Fact]
	public void TaskMilestonesShowTheirStateAndAClaimShowsTheReward() {
		Lobby.OpenTaskStage();
		EngineLoop.Frame(0.03f);
		UTaskHuoyueLingqu view = Lobby.TaskStagePanel.GetComponentInChildren<UTaskHuoyueLingqu>();
		Assert.True(view.lingquok[0].activeSelf);
		Assert.True(view.lingquok[1].activeSelf);
		Assert.True(view.lingqunotok[2].activeSelf);

		int gold = Global.PlayerInfo.UserInfoData.Gold;
		view.onLingqu1();
		EngineLoop.Frame(0.03f);
		Assert.Equal(1, Count("REQ_TASK_GET"));
		Assert.Equal(gold + 500, Global.PlayerInfo.UserInfoData.Gold);
		UTaskLingquOK popup = Lobby.TaskStagePanel.GetComponentInChildren<UTaskLingquOK>();
		Assert.Equal("x500", popup.num[0].text);
		Assert.Equal("x5", popup.num[1].text);
	}

	[Fact]
	public void NicknameIsSentOnlyWhenItIsAllowed() {
		UNickName nick = Panel<UNickName>("NickName");
		UILabel input = Global.GetChild(nick.gameObject, "InputLabel").GetComponent<UILabel>();
		string forbidden = DBC_Forbidden_List.Select()[0].FoName;
		foreach (string bad in new[] { "", "abcdefghi", "ab-cd", "x" + forbidden }) {
			input.text = bad;
			nick.OnOK();
			Assert.True(Box.gameObject.activeSelf);
			Box.gameObject.SetActive(false);
		}
		EngineLoop.Frame(0.03f);
		Assert.Equal(0, Count("REQ_NICK"));

		input.text = "Hunter7";
		nick.OnOK();
		EngineLoop.Frame(0.03f);
		Assert.Equal(1, Count("REQ_NICK"));
		Assert.Equal("Hunter7", Global.PlayerInfo.UserInfoData.NickName);
	}

	[Fact]
	public void TermsPageOpensInTheWebViewAndClosesOnItsMessage() {
		GameObject camera = new GameObject("GUICamera");
		camera.tag = "GUICamera";
		camera.AddComponent<Camera>();
		UTermsWebView terms = Panel<UTermsWebView>("Terms");
		terms.Url = "terms.html";
		terms.ActivateWebView();

		UniWebView view = terms.GetComponent<UniWebView>();
		Assert.True(view.Visible);
		Assert.Contains("Terms of service", view.Page);
		view.ReceiveMessage("uniwebview://close");
		Assert.False(view.Visible);
		EngineLoop.Frame(0.03f);
		Assert.Null(terms.GetComponent<UniWebView>());
	}

	[Fact]
	public void SmallPieces() {
		URewardBtnMng buttons = Panel<URewardBtnMng>("RewardButtons");
		buttons.Confirm_Btn.transform.localPosition = new Vector3(-100, 20, 0);
		buttons.OnOnlyConfirmBtn();
		Assert.False(buttons.Equip_Btn.activeSelf);
		Assert.Equal(0f, buttons.Confirm_Btn.transform.localPosition.x);
		buttons.OnTwoBtnEnable();
		Assert.True(buttons.Equip_Btn.activeSelf);

		UDesignTablePatch patch = Panel<UDesignTablePatch>("Patch");
		Assert.Equal(Global.GetUITableString(Type_UIText.UI_TEXT_19), Label(patch.gameObject, "NameLabel"));

		GameObject panel = new GameObject("Broadcasts");
		panel.AddComponent<UIPanel>().baseClipRegion = new Vector4(0, 0, 400, 400);
		GameObject grid = new GameObject("Grid");
		grid.transform.parent = panel.transform;
		grid.AddComponent<UIGrid>().cellHeight = 100;
		GameObject row = new GameObject("Row");
		row.AddComponent<UILabel>();
		List<string> messages = new List<string> { "one", "two" };
		UBroadcastMessageListGridHelper helper = new UBroadcastMessageListGridHelper();
		helper.Init(panel, grid, row, (index, item, force) => {
			if (index >= messages.Count)
				return false;
			item.GetComponent<UILabel>().text = messages[index];
			return true;
		});
		helper.ChangePosition(0, messages.Count);
		helper.Update();
		List<string> shown = new List<string>();
		foreach (UILabel label in grid.GetComponentsInChildren<UILabel>())
			shown.Add(label.text);
		Assert.Equal(messages, shown);
	}
}
