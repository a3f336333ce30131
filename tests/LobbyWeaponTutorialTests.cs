using Protocol;
using UnityEngine;
using Xunit;

/// <summary>The weapon tutorial of a player who has just cleared the stage that starts it.</summary>
public class LobbyWeaponTutorialTests : LobbyTest {
	// 4 stages cleared (the 4th starts the weapon tutorial) and a second Short Bow.
	protected override void SetUpPlayer(StandInPlayer player) {
		player.UserInfoData.ID = "tutorial-player";
		// 1003 and 1004 on top of the default two give 4 cleared, and the 4th starts the tutorial.
		for (int level = 3; level <= 4; level++)
			player.StageList.Add(new Protocol.StageData { StageID = 1000 + level, Star = 3 });
		// UID 2 serves as the enchant's material.
		player.WeaponInfoData.WeaponDetailList.Add(new WeaponDetail { UID = 2, WeaponID = 4001 });
	}

	static void Press(GameObject parent, string button) {
		Global.GetChild(parent, button).SendMessage("OnClick");
		EngineLoop.Run(2, 0.03f);
	}

	static bool Shown(GameObject parent, string name) {
		return Global.GetChild(parent, name).activeInHierarchy;
	}

	[Fact]
	public void TheWeaponTutorialWalksTheEnchantToItsEndAndGivesTheButtonsBack() {
		GameObject tutorial = GameWeaponTutorial.Get.gameObject;
		GameObject balloon = Global.GetChild(tutorial, "BalloonPanel");
		Assert.Equal("You found a new weapon!", balloon.GetComponentInChildren<UILabel>().text);
		Press(tutorial, "BalloonPanel");
		Assert.Equal("Open your weapons here.", balloon.GetComponentInChildren<UILabel>().text);
		Press(tutorial, "BalloonPanel");
		Assert.False(balloon.activeSelf);
		Assert.True(Shown(Lobby.CharacterStatePanel, "Tutorial_Weapon"));
		Press(Lobby.CharacterStatePanel, "CharacterButton");
		// While the tutorial runs, the character button is held off and the list stays closed.
		Assert.False(Lobby.CharacterListPanel.activeSelf);

		Press(Lobby.CharacterStatePanel, "WeaponButton");
		Assert.Equal("Choose the weapon to enchant.", balloon.GetComponentInChildren<UILabel>().text);
		Press(tutorial, "BalloonPanel");
		GameObject cell = Lobby.CharacterListPanelScript.WeaponScript.WeaponInvenScript.WeaponInvenListBox.GetGridHelper().GetDrawContainer()[0];
		Assert.True(Shown(cell, "Tutorial"));
		Press(cell, "SelectButton");
		Assert.True(Shown(cell, "EnchantTutorial"));
		Press(cell, "EnchantButton");
		Assert.Equal("Put another weapon in as material.", balloon.GetComponentInChildren<UILabel>().text);
		Press(tutorial, "BalloonPanel");
		Assert.True(Shown(Lobby.WeaponEnchantDlg, "Tutorial_StuffSlot"));
		Lobby.WeaponEnchantDlg.SendMessage("OnStuffSlot");
		Assert.True(Shown(Lobby.WeaponEnchantSelectListPanel, "Tutorial_Stuff"));
		Press(Lobby.WeaponEnchantSelectListScript.StuffListBox.GetGridHelper().GetDrawContainer()[0], "SelectButton");
		Assert.True(Shown(Lobby.WeaponEnchantDlg, "Tutorial_Enchant"));
		Lobby.WeaponEnchantDlg.SendMessage("OnEnchant");
		EngineLoop.Run(2, 0.03f);

		Assert.Equal("Short Bow II", Global.GetChild(Lobby.WeaponEnchantResultDlg, "WeaponNameLabel").GetComponent<UILabel>().text);
		// The state reaches END_TUTORIAL while the result shows.
		Assert.Equal(eWeaponTutorialState.END_TUTORIAL, GameWeaponTutorial.Get.TutorialState);
		Assert.Equal("Your weapon is stronger now!", balloon.GetComponentInChildren<UILabel>().text);
		Press(tutorial, "BalloonPanel");
		// The tutorial only stops once the last balloon is clicked.
		Assert.False(GameWeaponTutorial.Get.IsTutorial());
		Assert.False(balloon.activeSelf);
		Press(Lobby.CharacterStatePanel, "CharacterButton");
		// After the tutorial the character button works again.
		Assert.True(Lobby.CharacterListPanelScript.CharacterListSelectScript.gameObject.activeInHierarchy);
	}
}
