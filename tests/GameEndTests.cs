using System.Linq;
using Protocol;
using UnityEngine;
using Xunit;

/// <summary>The stage's end and its side jobs: the post-stage summons, the relay, the friend's helper, banners and result panels.</summary>
public class GameEndTests : GameTest {
	int Sent(string request) {
		// Counts the requests of exactly that name in the fake server's log.
		return Server.Requests.FindAll(r => r == request).Count;
	}

	/// <summary>The running stage ends cleared with that many keys; its result, then the first key's summon, go through the server.</summary>
	void ClearWithKeys(int keys) {
		for (int i = 0; i < keys; i++)
			Global.Result.AddKeyCount();
		GameClearManager.Get.StageEnd(true);
		// Either panel may open, depending on the stage.
		Assert.True(RunUntil(() => Scene.Summon_Panel.activeSelf || Scene.Gamble_Panel.activeSelf, 5));
	}

	[Fact]
	public void AKeyOpensTheCardDrawWhosePicksShowTheServersItemsInOrder() {
		StartStage(1001);
		ClearWithKeys(1);
		Assert.True(Scene.Summon_Panel.activeSelf);
		Assert.Equal(1, Sent("REQ_STAGE_SUMMON"));
		// The result must reach the server before the summon.
		Assert.True(Server.Requests.IndexOf("REQ_STAGE_RESULT") < Server.Requests.IndexOf("REQ_STAGE_SUMMON"));
		// The key is spent on the server's side.
		Assert.Equal(0, Server.Player.SummonKeys);
		UCardSummonMng summon = Scene.Summon_Panel.GetComponent<UCardSummonMng>();
		// a card clicked during the reveal (its collider off) is not taken
		InputLine.Run("Card1 OnClick");
		Assert.False(summon.Cards[0].IsUse);
		// The reveal has to finish before a click counts.
		RunSeconds(4);

		// the first card, then after the re-draw the second: it shows the second item
		InputLine.Run("Card1 OnClick");
		RunSeconds(0.6f);
		Assert.Equal(DBC_Attribute_Weapon.GetById(Global.SummonItems[0].WeaponID).NameKOR, summon.Cards[0].ItemLabel.text);
		Assert.True(summon.ReSummon_Btn.activeSelf);
		summon.ReSummon_Btn.SendMessage("OnClick");
		summon.Cards[1].SendMessage("OnClick");
		RunSeconds(0.6f);
		Assert.Equal(DBC_Attribute_Weapon.GetById(Global.SummonItems[1].WeaponID).NameKOR, summon.Cards[1].ItemLabel.text);
		// One item request for each pick: two picks, two requests.
		Assert.Equal(2, Sent("REQ_STAGE_SUMMON_ITEM"));

		summon.Cofirm_Btn.SendMessage("OnClick");
		Assert.False(Scene.Summon_Panel.activeSelf);
		Assert.True(Scene.Result_Panel.activeSelf);
	}

	[Fact]
	public void AfterAPartyStageTheBoxGameShowsTheServersFirstItemInThePickedBoxAndAKeyLeftSummonsAgain() {
		StartStage(2111);
		GameObject panel = Scene.Gamble_Panel;
		UGamebleMng game = panel.GetComponent<UGamebleMng>();
		ClearWithKeys(2);
		Assert.True(panel.activeSelf);
		Assert.False(Scene.Summon_Panel.activeSelf);
		// Both keys show even though the first summon has already gone out.
		Assert.Equal("Keys: 2", Global.GetChild(game.Key_Count_Obj, "Label").GetComponent<UILabel>().text);
		UGamebleBox picked = game.GamebleBox_List[1];
		// The boxes take clicks only after this wait.
		RunSeconds(3.8f);
		Assert.True(picked.collider.enabled);

		picked.SendMessage("OnClick");
		RunSeconds(1.3f);
		Assert.Equal(DBC_Attribute_Weapon.GetById(Global.SummonItems[0].WeaponID).Icon_Name, picked.GamebleItem.ItemSpriteObj.GetComponent<UISprite>().spriteName);
		Assert.True(picked.OpenItem_Obj.activeSelf);
		Assert.DoesNotContain("Sound File Not Exist", Log.ToString());
		Assert.True(game.Cofirm_Btn.activeSelf);
		Assert.Equal(1, Sent("REQ_STAGE_SUMMON_ITEM"));

		game.Cofirm_Btn.SendMessage("OnClick");
		EngineLoop.Frame(0.1f);
		// With a key still left, confirming sends a second summon and keeps the box game open.
		Assert.Equal(2, Sent("REQ_STAGE_SUMMON"));
		Assert.True(panel.activeSelf);
		Assert.Equal(0, Global.Result.GetKeyCount());
	}

	[Fact]
	public void AFallenPlayerOfAPartyStagePicksTheNextCharacterAndWithNoneLeftTheStageEnds() {
		// a character with no row in this client's tables is owned too: it is left out
		Global.PlayerInfo.CharInfoData.CharDataList[99] = new CharacterData { ID = 99 };
		Global.PlayerInfo.CharInfoData.CharDataList[2] = new CharacterData { ID = 2, EquipWeaponDetail = 1 };
		Global.PlayerInfo.RefreshChar();
		StartStage(2111);
		Assert.Equal("Portrait_Gunner1", Global.GetChild(UI, "Portrait1").GetComponent<UISprite>().spriteName);
		GameObject dialog = Global.GetChild(UI, "CharacterSelect");
		PlayerActor hunter = Global.PlayerActor();
		hunter.OnDamage(1000);
		Assert.True(dialog.activeSelf);
		// The game stays paused while the dialog is open, and is set back to 1 by the relay.
		Assert.Equal(0, Time.timeScale);

		UCharacterSelectItem[] items = dialog.GetComponentsInChildren<UCharacterSelectItem>();
		// Only characters with a row are offered, in ID order, so 99 is not among them.
		Assert.Equal(new[] { 1, 2 }, System.Array.ConvertAll(items, i => i.CurrentCharacterData.AttributeChar.ID));
		// The fallen character is greyed out and cannot be picked.
		Assert.Equal(Color.gray, Global.GetChild(items[0].gameObject, "CharSprite").GetComponent<UISprite>().color);
		Assert.False(items[0].GetComponentInChildren<UIButton>().collider.enabled);
		Assert.True(items[1].GetComponentInChildren<UIButton>().collider.enabled);

		Global.GetChild(items[1].gameObject, "SelectButton").SendMessage("OnClick");
		Assert.Equal("Playing", Global.GetChild(items[1].gameObject, "CurrentButtonLabel").GetComponent<UILabel>().text);
		Global.GetChild(dialog, "RelayButton").SendMessage("OnClick");
		EngineLoop.Frame(0.1f);
		Assert.Equal(2, Global.PlayerActor().Attribute.ID);
		// The fallen actor is gone once the relay is done.
		Assert.True(hunter == null);
		Assert.True(GameStageManager.Get.SpecialMng.IsUseCharacter((Type_Class)2));
		Assert.Equal(1, Time.timeScale);
		Assert.False(dialog.activeSelf);

		// the Gunner falls too: no character is left, and the party stage ends as a clear
		Global.PlayerActor().OnDamage(1000);
		// The Gunner's hit sound must be found.
		Assert.DoesNotContain("Sound File Not Exist: Gunner_Hit", Log.ToString());
		Assert.False(dialog.activeSelf);
		Assert.True(RunUntil(() => Scene.Result_Panel.activeSelf, 5));
		Assert.True(Global.GetChild(Scene.Result_Panel, "Clear").activeSelf);
	}

	[Fact]
	public void TheFriendsHelperComesForItsTimeButNotWhileThePlayerIsHeld() {
		// the start takes the friend call in, with Ann saved to help on the stage
		Server.Player.HelpFriends[1001] = "friend-1";
		GameNetSendWrapperManager.Get.SendStageStart(1001, new System.Collections.Generic.List<int> { 1 });
		// A few frames let the start's reply arrive before the stage is built.
		EngineLoop.Run(2, 0.03f);
		StartStage(1001);
		GameObject button = Global.GetChild(UI, "CallFriend");
		Assert.True(button.collider.enabled);
		Assert.True(Global.GetChild(button, "Back").activeSelf);

		// While the player is held, the call is ignored and the button stays usable.
		Global.PlayerActor().MoveSkip = true;
		button.SendMessage("OnClick");
		Assert.Null(GameObject.Find("AI_Player(Clone)"));
		Assert.True(button.collider.enabled);

		Global.PlayerActor().MoveSkip = false;
		button.SendMessage("OnClick");
		Assert.False(button.collider.enabled);
		// store item 1 lasts 10000 ms; no artifact adds to it
		RunSeconds(9.8f);
		Assert.Equal("Ann", GameObject.Find("AI_Player(Clone)").GetComponent<PlayerAI>().FriendName);
		RunSeconds(0.4f);
		Assert.Null(GameObject.Find("AI_Player(Clone)"));
	}

	[Fact]
	public void TodaysEventBannerShowsAtTheStartUntilTheCountdownEndsAndNotWithoutAnEvent() {
		StartStage(1001);
		Assert.Equal("", Scene.Daily_Event.MentLabel.text);
		Assert.False(Scene.Daily_Event.MarkSprite.enabled);

		// logged in again, on a friendship day
		Server.Player.DailyEvent = Type_DailyEvent.FriendShipDay;
		// The game is rebuilt as after a new login, so the day's event is read again.
		EngineLoop.Reset();
		new GameObject("GameManager").AddComponent<GameManager>();
		EngineLoop.Frame(0.03f);
		Global.AttributeInfo = new GameAttributeInfo();
		Build(1001);
		// The banner is up at 2.5 s and gone by 3.5 s.
		RunSeconds(2.5f);
		Assert.Equal("Friendship day: friend calls last longer.", Scene.Daily_Event.MentLabel.text);
		Assert.Equal("Event_Friend", Scene.Daily_Event.ItemSprite.spriteName);
		RunSeconds(1f);
		Assert.Equal("", Scene.Daily_Event.MentLabel.text);
		Assert.False(Scene.Daily_Event.ItemSprite.enabled);
	}

	[Fact]
	public void TheResultShowsItsStarsAndRankAndTheRankPanelTheFriendJustPassed() {
		// as the ready panel left them: Ann's 400 on the stage and the player's best, 300
		Global.PlayerInfo.FriendInfo.FriendDataList["friend-1"] = new ClientFriendData { FriendID = "friend-1", szName = "Ann" };
		Global.PlayerInfo.SetHighScore("friend-1", 400);
		Global.PlayerInfo.HightStageScore = 300;
		StartStage(1003);
		// Taking away 50 leaves half the HP, which gives the two stars below.
		Global.AttributeInfo.SetHPPlus(-50);
		// These twelve calls give the 1,200 asserted below.
		for (int i = 0; i < 12; i++)
			Global.Result.ScoreItemPlus(2);
		GameClearManager.Get.StageEnd(true);
		Assert.True(RunUntil(() => Scene.Result_Panel.activeSelf, 5));

		// half the HP kept: two stars; 1,200 passes Ann
		Assert.Equal(new[] { true, true, false }, new[] { "Star1", "Star2", "Star3" }.Select(s => Global.GetChild(Scene.Result_Panel, s).activeSelf));
		Assert.Equal("1,200", Label(Scene.Result_Panel, "ResultScore"));
		// The player's 1,200 beats Ann's 400, so the player ranks first.
		Assert.Equal("1", Label(Scene.Result_Panel, "ResultRank"));
		URankSelfPanel rank = Scene.RankSelf_Panel.GetComponent<URankSelfPanel>();
		Assert.True(Scene.RankSelf_Panel.activeSelf);
		Assert.Equal(new[] { "Player", "1", "1,200" }, System.Array.ConvertAll(rank.obMy.GetComponentsInChildren<UILabel>(), l => l.text));
		Assert.Equal(new[] { "Ann", "2", "400" }, System.Array.ConvertAll(rank.obOther.GetComponentsInChildren<UILabel>(), l => l.text));
		// The up marker shows the player has just passed the friend.
		Assert.True(rank.obUp.activeSelf);
		Global.GetChild(Scene.RankSelf_Panel, "OkButton").SendMessage("OnClick");
		Assert.False(Scene.RankSelf_Panel.activeSelf);
		Assert.True(Scene.Result_Panel.activeSelf);
	}
}
