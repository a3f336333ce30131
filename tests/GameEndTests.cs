using Protocol;
using UnityEngine;
using Xunit;

/// <summary>The stage's end and its side jobs: the post-stage summons, the relay, the friend's helper, banners and result panels.</summary>
public class GameEndTests : GameTest {
	int Sent(string request) {
		return Server.Requests.FindAll(r => r == request).Count;
	}

	/// <summary>The running stage ends cleared with that many keys; the first key's summon comes from the server.</summary>
	void ClearWithKeys(int keys) {
		for (int i = 0; i < keys; i++)
			Global.Result.AddKeyCount();
		GameClearManager.Get.StageEnd(true);
		RunSeconds(2.2f);
	}

	static T Part<T>(GameObject parent, string name) where T : Component {
		return Child(parent, name).AddComponent<T>();
	}

	[Fact]
	public void AKeyOpensTheCardDrawWhosePicksShowTheServersItemsInOrder() {
		StartStage(1001);
		ClearWithKeys(1);
		Assert.True(Scene.Summon_Panel.activeSelf);
		Assert.Equal(1, Sent("REQ_STAGE_SUMMON"));
		UCardSummonMng summon = Scene.Summon_Panel.GetComponent<UCardSummonMng>();
		RunSeconds(3.6f);

		// the first card, then after the re-draw the second: it shows the second item
		summon.Cards[0].SendMessage("OnClick");
		RunSeconds(0.6f);
		Assert.Equal(DBC_Attribute_Weapon.GetById(Global.SummonItems[0].WeaponID).NameKOR, summon.Cards[0].ItemLabel.text);
		Assert.True(summon.ReSummon_Btn.activeSelf);
		summon.OnReSummonClick();
		summon.Cards[1].SendMessage("OnClick");
		RunSeconds(0.6f);
		Assert.Equal(DBC_Attribute_Weapon.GetById(Global.SummonItems[1].WeaponID).NameKOR, summon.Cards[1].ItemLabel.text);
		Assert.Equal(2, Sent("REQ_STAGE_SUMMON_ITEM"));

		summon.OnConfimClick();
		Assert.False(Scene.Summon_Panel.activeSelf);
		Assert.True(Scene.Result_Panel.activeSelf);
	}

	[Fact]
	public void TheBoxGameShowsTheServersFirstItemInThePickedBoxAndAKeyLeftSummonsAgain() {
		StartStage(1001);
		GameObject panel = Child(UI, "Gamble");
		UGamebleMng game = panel.AddComponent<UGamebleMng>();
		game.ReSummon_Btn = Child(panel, "ReSummon_Btn");
		Part<UILabel>(game.ReSummon_Btn, "SummonLabel");
		game.Cofirm_Btn = Child(panel, "Cofirm_Btn");
		Part<UILabel>(game.Cofirm_Btn, "Label");
		game.Ment_Obj = Part<UILabel>(panel, "Ment").gameObject;
		game.Key_Count_Obj = Part<UILabel>(panel, "KeyCount").gameObject;
		for (int i = 1; i <= 3; i++) {
			GameObject boxObject = Child(panel, "Box" + i);
			boxObject.AddComponent<BoxCollider>();
			boxObject.AddComponent<TweenPosition>();
			UGamebleBox box = boxObject.AddComponent<UGamebleBox>();
			box.OpenItem_Obj = Child(boxObject, "OpenItem");
			box.GamebleItem = Part<UGamebleItem>(boxObject, "Item");
			box.GamebleItem.ItemSpriteObj = Part<UISprite>(boxObject, "Sprite").gameObject;
			box.GamebleItem.ItemGradeObj = Part<UISprite>(boxObject, "Grade").gameObject;
			box.GamebleItem.ItemNameObj = Part<UILabel>(boxObject, "Name").gameObject;
			box.GamebleItem.ItemLabelObj = Part<UILabel>(boxObject, "Class").gameObject;
			game.GamebleBox_List.Add(box);
		}
		panel.SetActive(false);
		Scene.Gamble_Panel = panel;

		ClearWithKeys(2);
		Assert.True(panel.activeSelf);
		Assert.False(Scene.Summon_Panel.activeSelf);
		UGamebleBox picked = game.GamebleBox_List[1];
		RunSeconds(3.8f);
		Assert.True(picked.collider.enabled);

		game.OnBoxClick(picked.gameObject);
		RunSeconds(1.3f);
		Assert.Equal(DBC_Attribute_Weapon.GetById(Global.SummonItems[0].WeaponID).Icon_Name, picked.GamebleItem.ItemSpriteObj.GetComponent<UISprite>().spriteName);
		Assert.True(picked.OpenItem_Obj.activeSelf);
		Assert.True(game.Cofirm_Btn.activeSelf);
		Assert.Equal(1, Sent("REQ_STAGE_SUMMON_ITEM"));

		game.OnConfimClick();
		EngineLoop.Frame(0.1f);
		Assert.Equal(2, Sent("REQ_STAGE_SUMMON"));
		Assert.True(panel.activeSelf);
		Assert.Equal(0, Global.Result.GetKeyCount());
	}

	[Fact]
	public void TheRelayListsTheOwnedCharactersAndTheOneChosenTakesOver() {
		Global.PlayerInfo.CharInfoData.CharDataList[2] = new CharacterData { ID = 2, EquipWeaponDetail = 1 };
		Global.PlayerInfo.RefreshChar();
		StartStage(2111);
		GameObject dialog = Child(UI, "CharacterSelect");
		dialog.SetActive(false);
		GameObject item = Child(dialog, "CharacterSelectItem");
		item.SetActive(false);
		UCharacterSelectItem itemScript = item.AddComponent<UCharacterSelectItem>();
		Part<UISprite>(item, "CharSprite");
		itemScript.SelectButtonObject = Child(item, "SelectButton");
		itemScript.SelectButtonObject.AddComponent<BoxCollider>();
		itemScript.SelectButtonObject.AddComponent<UIButton>();
		Part<UILabel>(itemScript.SelectButtonObject, "SelectButtonLabel");
		itemScript.CurrentCharacterObject = Child(item, "Current");
		UCharacterSelect select = dialog.AddComponent<UCharacterSelect>();
		select.CharacterSelectGrid = Child(dialog, "Grid");
		select.CharacterSelectGrid.AddComponent<UIGrid>();
		select.CharacterSelectItem = item;
		dialog.SetActive(true);

		select.SetInfo();
		UCharacterSelectItem[] items = select.CharacterSelectGrid.GetComponentsInChildren<UCharacterSelectItem>();
		Assert.Equal(new[] { 1, 2 }, System.Array.ConvertAll(items, i => i.CurrentCharacterData.AttributeChar.ID));
		Assert.Equal(Color.gray, Global.GetChild(items[0].gameObject, "CharSprite").GetComponent<UISprite>().color);
		Assert.False(items[0].GetComponentInChildren<UIButton>().collider.enabled);
		Assert.True(items[1].GetComponentInChildren<UIButton>().collider.enabled);

		Time.timeScale = 0;
		items[1].OnSelectClick();
		select.OnClickRelay();
		Assert.Equal(2, Global.AttributeInfo.Selected_Character_Attribute.ID);
		Assert.Equal(2, Global.PlayerActor().Attribute.ID);
		Assert.True(GameStageManager.Get.SpecialMng.IsUseCharacter((Type_Class)2));
		Assert.Equal(1, Time.timeScale);
		Assert.False(dialog.activeSelf);
	}

	[Fact]
	public void TheFriendsHelperComesForItsTimeButNotWhileThePlayerIsHeld() {
		GameObject prefab = new GameObject("AI_Player");
		prefab.AddComponent<PlayerAI>();
		EngineLoop.RegisterResource("Prefabs/Player/AI_Player", prefab);
		StartStage(1001);
		GameObject button = Child(UI, "CallFriend");
		button.AddComponent<BoxCollider>();
		UCallFriend call = button.AddComponent<UCallFriend>();
		call.BackSprite = Part<UISprite>(button, "Back");
		call.AI_Character_ID = 2;
		call.Frined_ID = "friend-1";
		call.Friend_Name = "Ann";
		call.SetEnable(true);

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
	public void TheDailyEventBannerAndTheHighlightShowAndGo() {
		StartStage(1001);
		UDailyEvent banner = Child(UI, "DailyEvent").AddComponent<UDailyEvent>();
		banner.ItemSprite = Part<UISprite>(banner.gameObject, "Item");
		banner.MarkSprite = Part<UISprite>(banner.gameObject, "Mark");
		banner.MentLabel = Part<UILabel>(banner.gameObject, "Ment");
		Global.DailyEvent = Type_DailyEvent.FriendShipDay;
		banner.OnShow();
		Assert.Equal("Friendship day: friend calls last longer.", banner.MentLabel.text);
		Assert.Equal("Event_Friend", banner.ItemSprite.spriteName);

		UHighlightEvent highlight = Child(UI, "Highlight").AddComponent<UHighlightEvent>();
		highlight.Highlight_Effect = new GameObject("Effect");
		GameObject door = Global.GetChild(Scene.Map, "Door02");
		highlight.OnStartEvent(door);
		Assert.NotNull(Global.GetChild(door, "Effect(Clone)"));
		RunSeconds(3.1f);
		Assert.Null(Global.GetChild(door, "Effect(Clone)"));
	}

	[Fact]
	public void TheRankPanelTheResultRowAndAnInformationLabelHandOnAndGo() {
		StartStage(1001);
		Scene.RankSelf_Panel = Child(UI, "RankSelf");
		URankSelfPanel rank = Scene.RankSelf_Panel.AddComponent<URankSelfPanel>();
		GameClearManager.Get.bGameSuccess = true;
		GameClearManager.Get.ScoreAdd = 1200;
		GameClearManager.Get.GoldAdd = 300;
		rank.onBtnOk();
		Assert.False(Scene.RankSelf_Panel.activeSelf);
		Assert.True(Global.GetChild(Scene.Result_Panel, "Clear").activeInHierarchy);
		Assert.Equal("1,200", Global.GetChild(Scene.Result_Panel, "ResultScore").GetComponent<UILabel>().text);
		Assert.Equal("300", Global.GetChild(Scene.Result_Panel, "ResultGold").GetComponent<UILabel>().text);

		GameObject row = Child(UI, "ResultRow");
		foreach (string name in new[] { "Name", "Order", "Score" })
			Part<UILabel>(row, name);
		Part<UITexture>(row, "Photo");
		row.AddComponent<UResulKakaoSet>().SetKakaoData(new ClientFriendData { szName = "Ann" }, 2, 12345);
		Assert.Equal(new[] { "Ann", "2", "12,345" }, System.Array.ConvertAll(row.GetComponentsInChildren<UILabel>(), l => l.text));

		GameObject labelPrefab = new GameObject("InfoLabel");
		labelPrefab.AddComponent<UInfoLabel>();
		Transform label = GamePoolManager.Get.GameItemPool.Spawn(labelPrefab.transform);
		Scene.Infomation_Labels.Add(label.gameObject);
		label.GetComponent<UInfoLabel>().TweenEnd();
		Assert.Empty(Scene.Infomation_Labels);
		Assert.False(GamePoolManager.Get.GameItemPool.IsSpawned(label));
	}
}
