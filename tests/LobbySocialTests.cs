using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// Friends, coupon, nickname, notices, attendance card, terms, tasks and tutorials: input lines as
/// the start carries them out, into the lobby scene and on to the server stand-in.
/// </summary>
public class LobbySocialTests : LobbyTest {
	// Each line carried out, then a second of frames, as the start runs them.
	void Input(params string[] lines) {
		// Each line is followed by 30 frames of 1/30 s, one second.
		foreach (string line in lines) {
			InputLine.Run(line);
			EngineLoop.Run(30, 1f / 30);
		}
	}

	static GameObject Find(string path) {
		return InputLine.Lookup(path);
	}

	static string Text(string path) {
		return Find(path).GetComponent<UILabel>().text;
	}

	int Count(string request) {
		return Server.Requests.FindAll(r => r == request).Count;
	}

	string BoxMessage { get { return Text("CommonMsgBoxTypeA/MBMessageBox/Message"); } }

	[Fact]
	public void HeartGiftListSendsAHeartAndHidesThatFriendsHeartButton() {
		Input("SceneLobby OnHeartGiftOpen", "HeartButton#1 OnClick");
		Assert.True(Server.Player.Friends[0].Sent.ContainsKey("REQ_HEART"));
		Assert.Equal(new List<string> { "Ann", "Bob" }, Texts(Lobby.HeartGiftFriendListPanel, "NameLabel"));
		// Only the first friend's heart button goes; the second friend keeps theirs.
		Assert.Null(Find("HeartGiftFriendListListBoxItem(Clone)#1/HeartButton"));
		Assert.NotNull(Find("HeartGiftFriendListListBoxItem(Clone)#2/HeartButton"));
	}

	[Fact]
	public void CouponIsCheckedForLengthThenCreditedOnce() {
		// "abc" is too short: the box shows the coupon length text and no request is sent.
		Input("SceneLobby OnRubyShopOpen", "CouponButtonObject OnClick", "= CouponInputLabel abc", "CouponEventPanel OnOK");
		Assert.Equal(Global.GetUITableString(Type_UIText.EVNET_COUPON_TEXT_02), BoxMessage);
		Assert.Equal(0, Count("REQ_COUPON"));

		Input("OkButton OnClick", "= CouponInputLabel abcde12345fghij67", "CouponEventPanel OnOK");
		Assert.Equal("80", Text("TopInfo/CrystalLabel"));
		// The same code in capitals is refused as already used and credits nothing; crystals stay
		// at 80.
		Input("CouponButtonObject OnClick", "= CouponInputLabel ABCDE12345FGHIJ67", "CouponEventPanel OnOK");
		Assert.Equal("coupon already used", BoxMessage);
		Assert.Equal(80, Server.Player.UserInfoData.Crystal);
	}

	[Fact]
	public void NicknameIsRefusedEmptyOrForbiddenAndShownOnceTheServerKeepsIt() {
		// An empty nickname brings up the message box.
		Input("SceneLobby OnSetupOpen", "NickNameButton OnClick", "= InputLabel", "NickNamePanel OnOK");
		Assert.True(Find("CommonMsgBoxTypeA") != null);
		// A name that only contains a forbidden word, after an "x", is refused as well.
		Input("OkButton OnClick", "= InputLabel x" + DBC_Forbidden_List.Select()[0].FoName, "NickNamePanel OnOK");
		Assert.Equal(Global.GetUITableString(Type_UIText.UI_TEXT_27), BoxMessage);
		Assert.Equal(0, Count("REQ_NICK"));

		Input("OkButton OnClick", "= InputLabel Hunter7", "NickNamePanel OnOK");
		Assert.Equal("Hunter7", Server.Player.UserInfoData.NickName);
		Assert.Equal("Hunter7", Text("UserInfoPanel/NickNameLabel"));
		Assert.Null(Find("NickNamePanel"));
	}

	[Fact]
	public void NoticesShowAtEntryAndTheNoticeOnceADay() {
		// A new id means no notice has been seen today.
		Reenter(p => p.UserInfoData.ID = "notice-reader");
		Assert.Equal("Double gold this weekend!", Text("NoticeEventPanel/NoticeLabel"));
		Assert.Equal("2 friends invited", Text("NoticeEventInvitePanel/TitleLabel"));
		DBC_Invitation_Reward reward = DBC_Invitation_Reward.GetById(2);
		Assert.Contains(DBC_Item.GetById(reward.ItemID01).Item_Name + " " + reward.Item_Count01, Text("NoticeEventInvitePanel/InviteCountDescLabel"));
		Assert.Equal(new List<string> { "Notice: Maintenance tonight at 3:00.", "Event: Ann cleared stage 3." }, Texts(Lobby.BroadcastMessageListPanel, "MessageLabel"));

		// At the second entry the once-a-day notice stays hidden, while the invite notice shows
		// again.
		Reenter(p => { });
		Assert.Null(Find("NoticeEventPanel"));
		Assert.NotNull(Find("NoticeEventInvitePanel"));
	}

	[Fact]
	public void TodaysEventRewardsComeWithTheNoticesAndShowEachOnceADay() {
		Assert.Null(Find("DailyRewardPanel"));
		Reenter(p => {
			p.DailyEvent = Type_DailyEvent.HealthUpItemDay;
			foreach (Type_Item kind in new[] { Type_Item.Gold, Type_Item.Crystal })
				p.EventRewards.Add(new Protocol.RewardData { EventType = p.DailyEvent, Items = new List<Protocol.RewardItem> { new Protocol.RewardItem { ItemType = kind, ItemID = 3001 + kind - Type_Item.Gold, Count = 10 } } });
		});
		Assert.Equal("Health day: a free Potion in every stage.", Text("DailyRewardPanel/MentLabel"));
		Assert.Equal("Game_Coin", Find("DailyRewardPanel/ItemSprite").GetComponent<UISprite>().spriteName);
		// Each close shows the next reward; the second close ends the panel.
		Input("DailyRewardPanel/CloseButton OnClick");
		Assert.Equal("Icon_sendbox_crystal2", Find("DailyRewardPanel/ItemSprite").GetComponent<UISprite>().spriteName);
		Input("DailyRewardPanel/CloseButton OnClick");
		Assert.Null(Find("DailyRewardPanel"));
		// Gold is 5000 + 10 and crystals 30 + 10.
		Assert.Equal(5010, Global.PlayerInfo.UserInfoData.Gold);
		Assert.Equal(40, Global.PlayerInfo.UserInfoData.Crystal);

		// A second entry the same day neither shows nor credits the rewards again.
		Reenter(p => { });
		Assert.Null(Find("DailyRewardPanel"));
		Assert.Equal(5010, Global.PlayerInfo.UserInfoData.Gold);
	}

	[Fact]
	public void AttendanceCardShowsTheDaysRewardOfTheCardDrawnAndIsTakenOnce() {
		Assert.Equal("1", Text("NoticeAttendanceCardEventPanel/DayLabel"));
		// The second card is the other type: a check-in result of 1 gives type 2, any other gives
		// 1.
		int cardType = Server.Player.CheckInResult == 1 ? 2 : 1;
		Input("NoticeAttendanceCardEventPanel OnSecondCard");
		// Forty frames of 0.1 s, four seconds, let the card reveal finish.
		EngineLoop.Run(40, 0.1f);

		Assert.Null(Find("NoticeAttendanceCardEventPanel"));
		DBC_Daily_Present row = DBC_Daily_Present.First(d => d.Daily_Count == 1 && d.CardType == cardType);
		Assert.Equal("Today's reward: " + row.Count01, Text("NoticeAttendanceCardEventResult/ItemCount01"));
		Assert.True(Global.PlayerInfo.UserInfoData.Gold > 5000);
		Assert.Equal(Server.Player.UserInfoData.Gold, Global.PlayerInfo.UserInfoData.Gold);

		Reenter(p => { });
		Assert.Null(Find("NoticeAttendanceCardEventPanel"));
		// Re-entering must not check in a second time.
		Assert.Equal(1, Count("REQ_CHECK_IN"));
	}

	[Fact]
	public void TermsPageOpensFromItsButtonAndClosesOnItsMessage() {
		Input("SceneLobby OnSetupOpen", "TermsButton OnClick");
		UniWebView view = Lobby.UILobbyRoot.GetComponentInChildren<UniWebView>();
		Assert.True(view.Visible);
		Assert.Contains("Terms of service", view.Page);

		// The close address in a page message closes the view and removes it.
		Input("TermsWebViewPanel ReceiveMessage uniwebview://close");
		Assert.False(view.Visible);
		Assert.Null(Lobby.UILobbyRoot.GetComponentInChildren<UniWebView>());
	}

	[Fact]
	public void ClaimedMilestoneComesBackMarkedAndOneNotDueIsRefused() {
		Input("SceneLobby OpenTaskStage", "ActivityView onLingqu1");
		Assert.Equal("x500", Text("RewardPopup/Reward0/Count"));
		// two rewards: the third slot is not shown
		Assert.Null(Find("RewardPopup/Reward2"));
		// The claimed milestone adds 500 gold to the 5000.
		Assert.Equal(5500, Global.PlayerInfo.UserInfoData.Gold);

		Input("RewardPopup onclose");
		Assert.NotNull(Find("ActivityView/Taken0"));
		Assert.NotNull(Find("ActivityView/CanTake1"));
		// Milestone 3 is not due; the server refuses it and it stays unclaimed.
		Input("ActivityView onLingqu3");
		Assert.Equal("milestone not due", BoxMessage);
		Assert.DoesNotContain(3, Server.Player.ActivityTaken);
		Assert.NotNull(Find("ActivityView/NotYet2"));
	}

	[Fact]
	public void StartTutorialLeadsANewPlayerToTheStory() {
		Assert.Null(Find("GameStartTutorial/BalloonPanel"));
		// An empty stage list and a new id make the player new, so the start tutorial runs.
		Reenter(p => { p.StageList.Clear(); p.UserInfoData.ID = "newcomer"; });
		EngineLoop.Run(30, 1f / 30);
		Assert.Equal("Welcome, hunter! Ghosts have taken the village.", Text("GameStartTutorial/BalloonPanel/BalloonLabel"));
		Assert.NotNull(Find("StoryDungeonButton/nhSprite"));

		Input("GameStartTutorial/BalloonPanel OnClick");
		Assert.Equal("Your runes are kept here.", Text("GameStartTutorial/BalloonPanel/BalloonLabel"));
		Input("GameStartTutorial/BalloonPanel OnClick");
		Assert.NotNull(Find("RuneHoldPanel/StartTutorial"));
		Input("RuneHoldPanel OnStoryDungeonButton");
		Assert.Equal("Pick a stage of the story to start.", Text("GameStartTutorial/BalloonPanel/BalloonLabel"));
	}

	[Fact]
	public void NewTaskHandShowsAtTheButtonItPointsTo() {
		Input("SceneLobby OnCharacterListOpen");
		Assert.NotNull(Find("CharacterListSelectItem(Clone)#1/ReinforcementButton/Hand"));
	}
}
