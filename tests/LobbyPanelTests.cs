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
		// The store list is given three frames to fill before its first item is read.
		EngineLoop.Run(3, 0.03f);
		UHeartStoreItem pack = Lobby.StoreListPanel.GetComponentsInChildren<UHeartStoreItem>()[0];
		Assert.Equal("5 Hearts", Label(pack.gameObject, "NameLabel"));
		Assert.Equal("Store_Heart", Global.GetChild(pack.gameObject, "ItemSprite").GetComponent<UISprite>().spriteName);
		Assert.Equal("10", Label(pack.gameObject, "PriceLabel"));

		// Buying only opens the confirm box; no request leaves until its OK is clicked.
		pack.OnBuy();
		Assert.Equal(0, Count("REQ_BUY_HEART"));
		Box.MBOkButton.SendMessage("OnClick");
		EngineLoop.Frame(0.03f);
		Assert.Equal(1, Count("REQ_BUY_HEART"));
		Assert.Equal(10, Global.PlayerInfo.UserInfoData.Heart);
	}

	[Fact]
	public void OwnedCharacterButtonChangesOnlyToAnotherCharacter() {
		// A second character is bought first so there are two owned buttons; owned[0] is the
		// equipped one.
		GameNetSendWrapperManager.Get.SendBuyCharacter(DBC_Attribute_Char.GetById(2).Buy_Char);
		EngineLoop.Frame(0.03f);
		Lobby.OnCharacterListOpen();
		EngineLoop.Frame(0.03f);
		UOwnedCharacterButton[] owned = Lobby.CharacterListPanel.GetComponentsInChildren<UOwnedCharacterButton>();
		UOwnedCharacterButton current = owned[0], other = owned[1];
		Assert.True(current.SelectSpriteObject.activeSelf);
		Assert.False(other.SelectSpriteObject.activeSelf);

		// Clicking the character already equipped must send no request; only the other one changes
		// the equipped id to 2.
		current.SendMessage("OnClick");
		EngineLoop.Frame(0.03f);
		Assert.Equal(0, Count("REQ_SELECT_CHARACTER"));
		other.SendMessage("OnClick");
		EngineLoop.Frame(0.03f);
		Assert.Equal(1, Count("REQ_SELECT_CHARACTER"));
		Assert.Equal(2, Global.PlayerInfo.CharInfoData.EquipCharacterID);
	}

	[Fact]
	public void PetCellsDrawTheirStateAndSelect() {
		Lobby.OnPetListOpen();
		EngineLoop.Frame(0.03f);
		UPetListSelectItem[] cells = Lobby.CharacterListPanel.GetComponentsInChildren<UPetListSelectItem>();
		// Cells are found by name rather than by index, so the test holds whatever the list order.
		UPetListSelectItem owl = System.Array.Find(cells, c => Label(c.gameObject, "NameLabel") == "Owl");
		UPetListSelectItem fox = System.Array.Find(cells, c => Label(c.gameObject, "NameLabel") == "Fox");
		Assert.True(owl.ChoiceSprite.activeSelf);
		// The chosen, owned Owl is drawn at 0.9; the unowned Fox shows its buy button at 0.8.
		Assert.Equal(0.9f, owl.transform.localScale.x);
		Assert.True(fox.BuyButton.activeSelf);
		Assert.Equal(0.8f, fox.transform.localScale.x);

		owl.selectOrReinforcementButton();
		EngineLoop.Frame(0.03f);
		Assert.Equal(1, Count("REQ_SELECT_PET"));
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
	public void StreakBonusIsClaimedOnlyOnceTheStreakIsLongEnough() {
		Lobby.OnEveryDayLoginOpen();
		EngineLoop.Frame(0.03f);
		UCountAward award = Lobby.EveryDayLogin.GetComponentInChildren<UCountAward>();
		award.OnTakeFirst();
		EngineLoop.Frame(0.03f);
		Assert.Equal(1, Count("REQ_DAILY_SIGN"));

		// Two days signed and today not yet: one more sign makes the streak 3, which the second
		// take needs.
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
		// A day past today shows none of the three states.
		Assert.False(days[3].AlreadyTake.activeSelf || days[3].CanTake.activeSelf || days[3].Pass.activeSelf);
	}
}
