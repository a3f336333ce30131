using System.Collections.Generic;
using Protocol;
using UnityEngine;
using Xunit;

/// <summary>The weapon and symbol jobs of a player who has both lists open, from the buttons to what shows.</summary>
public class LobbyWeaponTests : LobbyTest {
	// 7 stages cleared; weapons: 1 Short Bow (the hunter's), 2 Short Bow, 3 Short Bow II, 4 Crossbow;
	// symbols: 2 Lucky Charms, 2 Golden Charms.
	protected override void SetUpPlayer(StandInPlayer player) {
		// Stages 1003 to 1007 on top of the default two give 7 cleared.
		for (int level = 3; level <= 7; level++)
			player.StageList.Add(new Protocol.StageData { StageID = 1000 + level, Star = 3 });
		// UID 1 is the hunter's own weapon, so the player holds four weapons.
		player.WeaponInfoData.WeaponDetailList.AddRange(new[] {
			new WeaponDetail { UID = 2, WeaponID = 4001 }, new WeaponDetail { UID = 3, WeaponID = 4005 }, new WeaponDetail { UID = 4, WeaponID = 4002 } });
		// Symbol IDs 1 and 3, two of each.
		player.ArtifactInfoData.ArtifactDataList.AddRange(new[] { new ArtifactData { ID = 1, Count = 2, UID = 1 }, new ArtifactData { ID = 3, Count = 2, UID = 3 } });
	}

	static string Label(GameObject parent, string name) {
		return Global.GetChild(parent, name).GetComponent<UILabel>().text;
	}

	// A click on the button of that name under parent ("" for parent itself), and the reply.
	static void Press(GameObject parent, string button) {
		(button == "" ? parent : Global.GetChild(parent, button)).SendMessage("OnClick");
		// Two frames of 0.03 s let the server's reply land before the next check.
		EngineLoop.Run(2, 0.03f);
	}

	static GameObject Cell(UCharacterListSelectListBox listBox, int index) {
		return listBox.GetGridHelper().GetDrawContainer()[index];
	}

	GameObject WeaponCell(int index) {
		return Cell(Lobby.CharacterListPanelScript.WeaponScript.WeaponInvenScript.WeaponInvenListBox, index);
	}

	GameObject SymbolCell(int index) {
		return Cell(Lobby.CharacterListPanelScript.SymbolScript.SymbolInvenScript.SymbolInvenListBox, index);
	}

	/// <summary>
	/// Null once the server no longer holds that UID, for example after it is used up as material.
	/// </summary>
	WeaponDetail ServerWeapon(ulong uid) {
		return Server.Player.WeaponInfoData.WeaponDetailList.Find(w => w.UID == uid);
	}

	string Message() {
		return Label(UCommonMessageBoxTypeA.Get.gameObject, "Message");
	}

	[Fact]
	public void ChoosingAWeaponEquipsItAndTheCharacterPanelShowsIt() {
		Press(Lobby.CharacterStatePanel, "WeaponButton");
		GameObject weaponPanel = Global.GetChild(Lobby.CharacterListPanel, "WeaponPanel");
		Assert.True(weaponPanel.activeInHierarchy);
		Assert.Equal("4", Label(weaponPanel, "WeaponCountLabel"));
		Assert.Equal("Short Bow II", Label(WeaponCell(2), "WeaponNameLabel"));

		Press(WeaponCell(2), "SelectButton");
		Press(WeaponCell(2), "EquipButton");
		Assert.Equal("Short Bow II", Label(Lobby.CharacterStatePanel, "WeaponNameLabel"));
		Assert.Equal("Short Bow II", Label(Global.GetChild(weaponPanel, "WeaponEquipPanel"), "WeaponNameLabel"));
		// 3 is the UID of the Short Bow II.
		Assert.Equal(3ul, Server.Player.CharInfoData.CharDataList[1].EquipWeaponDetail);

		Press(WeaponCell(1), "SelectButton");
		Press(WeaponCell(1), "EquipButton");
		Assert.Equal("Short Bow", Label(Lobby.CharacterStatePanel, "WeaponNameLabel"));
		Assert.Equal(2ul, Server.Player.CharInfoData.CharDataList[1].EquipWeaponDetail);

		// the crossbow is not the hunter's class's
		Press(WeaponCell(3), "SelectButton");
		Press(WeaponCell(3), "EquipButton");
		// The refused equip leaves UID 2 on the server.
		Assert.Equal(2ul, Server.Player.CharInfoData.CharDataList[1].EquipWeaponDetail);
		Assert.Contains("cannot equip", Message());
	}

	[Fact]
	public void EnchantWithAMaterialRaisesTheWeaponAndWithoutOneIsRefused() {
		Lobby.OnWeaponListOpen();
		Press(WeaponCell(0), "SelectButton");
		Press(WeaponCell(0), "EnchantButton");
		Assert.Equal("Short Bow", Label(Lobby.WeaponEnchantDlg, "WeaponNameLabel"));
		Lobby.WeaponEnchantDlg.SendMessage("OnEnchant");
		EngineLoop.Run(2, 0.03f);
		Assert.Equal("no material", Message());
		// The refusal consumes nothing, so all four weapons remain.
		Assert.Equal(4, Server.Player.WeaponInfoData.WeaponDetailList.Count);

		Press(WeaponCell(0), "EnchantButton");
		Lobby.WeaponEnchantDlg.SendMessage("OnStuffSlot");
		UCharacterListSelectListBox stuffList = Lobby.WeaponEnchantSelectListScript.StuffListBox;
		Assert.Equal("Short Bow", Label(Cell(stuffList, 0), "WeaponNameLabel"));
		Assert.Equal("Crossbow", Label(Cell(stuffList, 2), "WeaponNameLabel"));
		Press(Cell(stuffList, 0), "SelectButton");
		// Picking a material closes the select list.
		Assert.False(Lobby.WeaponEnchantSelectListPanel.activeSelf);
		Assert.Equal("Short Bow", Label(Lobby.WeaponEnchantDlg, "StuffNameLabel"));
		Lobby.WeaponEnchantDlg.SendMessage("OnEnchant");
		EngineLoop.Run(2, 0.03f);

		Assert.True(Lobby.WeaponEnchantResultDlg.activeSelf);
		Assert.Equal("Short Bow II", Label(Lobby.WeaponEnchantResultDlg, "WeaponNameLabel"));
		// The target, UID 1, becomes 4005, and the material, UID 2, is gone. The count goes from 4
		// to 3.
		Assert.Equal(4005, ServerWeapon(1).WeaponID);
		Assert.Null(ServerWeapon(2));
		Assert.Equal("3", Label(Lobby.CharacterListPanel, "WeaponCountLabel"));
		// UID 1 is the hunter's equipped weapon, so the character panel follows the enchant.
		Assert.Equal("Short Bow II", Label(Lobby.CharacterStatePanel, "WeaponNameLabel"));
	}

	[Fact]
	public void RecallOfAWeaponTypeGivesBackTheGradeBelow() {
		Lobby.OnWeaponListOpen();
		Press(Lobby.CharacterListPanel, "RecallButton");
		GameObject bows = Lobby.WeaponRecallTypeSelectScript.TypeButtons[0];
		Assert.Equal("Bow", Label(bows, "TypeNameLabel"));
		// the Short Bow II only: a Short Bow has no grade below
		Assert.Equal("1", Label(bows, "CountLabel"));
		// "" clicks the type button itself.
		Press(bows, "");

		List<GameObject> slots = Lobby.WeaponRecallResultDlgScript.ResultSlotList;
		// One Short Bow II comes back as two Short Bows, and the third slot stays hidden.
		Assert.Equal("Short Bow", Label(slots[0], "WeaponNameLabel"));
		Assert.Equal("Short Bow", Label(slots[1], "WeaponNameLabel"));
		Assert.False(slots[2].activeSelf);
		Assert.Null(ServerWeapon(3));
		// 4 − 1 + 2 = 5.
		Assert.Equal("5", Label(Lobby.CharacterListPanel, "WeaponCountLabel"));

		// a player converted to the new weapon data gets the weapons' details
		Server.Player.WeaponInfoData.Converted = true;
		// A second Short Bow II, UID 9, for the next recall. The server count is now 6.
		Server.Player.WeaponInfoData.WeaponDetailList.Add(new WeaponDetail { UID = 9, WeaponID = 4005 });
		// The result dialog is closed before the recall is run again.
		Lobby.WeaponRecallResultDlgScript.OnClose();
		Press(Lobby.CharacterListPanel, "RecallButton");
		Press(bows, "");
		Assert.True(Lobby.WeaponRecallResultDlg.activeSelf);
		Assert.Equal("Short Bow", Label(slots[1], "WeaponNameLabel"));
		// 6 − 1 + 2 = 7.
		Assert.Equal("7", Label(Lobby.CharacterListPanel, "WeaponCountLabel"));
	}

	[Fact]
	public void ASymbolIsEquippedIntoTheChosenSlot() {
		Press(Lobby.CharacterStatePanel, "SymbolButton");
		USymbolEquip equip = Lobby.CharacterListPanelScript.SymbolScript.SymbolEquipScript;
		Assert.Equal("Golden Charm", Label(SymbolCell(1), "SymbolNameLabel"));
		// The slot is picked first, so the equip lands in list slot 1 and slot 0 stays empty.
		Press(equip.SlotList[1], "");
		Press(SymbolCell(1), "EquipButton");

		Assert.Equal("Golden Charm", Label(equip.SlotList[1], "SymbolNameLabel"));
		Assert.Equal("", Label(equip.SlotList[0], "SymbolNameLabel"));
		Assert.Equal("Artifact_GoldenCharm", Lobby.CharacterStatePanelScript.SymbolSprites[1].spriteName);
		// SlotNum counts from 1, so list slot 1 is SlotNum 2.
		Assert.Equal(3ul, Server.Player.ArtifactInfoData.ArtifactSlotDataList.Find(s => s.SlotNum == 2).UID);
	}

	[Fact]
	public void TheMolderUsesASymbolAndShowsWhatTheServerDrew() {
		Lobby.OnSymbolListOpen();
		Press(Lobby.CharacterListPanel, "MolderButton");
		Lobby.SymbolMolderDlg.SendMessage("OnStuffSlot");
		Press(Cell(Lobby.SymbolMolderSelectListScript.SymbolListBox, 0), "SelectButton");
		Assert.Equal("Lucky Charm", Label(Lobby.SymbolMolderDlg, "SymbolNameLabel"));

		// The server draws the result. Each run checks only that the dialog and the counts agree
		// with whichever way it went.
		for (int run = 1; run <= 2; run++) {
			int golden = Server.Player.ArtifactInfoData.ArtifactDataList.Find(a => a.ID == 3).Count;
			Lobby.SymbolMolderDlg.SendMessage("OnMolder");
			EngineLoop.Run(2, 0.03f);
			USymbolMolderResultDlg result = Lobby.SymbolMolderResultDlgScript;
			Assert.True(result.gameObject.activeSelf);
			bool success = result.SuccessObject.activeSelf;
			// Exactly one of success and fail shows.
			Assert.NotEqual(success, result.FailObject.activeSelf);
			Assert.Equal(success ? "Golden Charm" : "", Label(result.gameObject, "SymbolNameLabel"));
			Assert.Equal(golden + (success ? 1 : 0), Server.Player.ArtifactInfoData.ArtifactDataList.Find(a => a.ID == 3).Count);
			Assert.Equal(Server.Player.OopsPoint.ToString(), Label(result.gameObject, "OopsPointLabel"));
			result.OnClose();
		}
		// The two runs used up both Lucky Charms (ID 1), so a third run is refused.
		Assert.Null(Server.Player.ArtifactInfoData.ArtifactDataList.Find(a => a.ID == 1));
		Lobby.SymbolMolderDlg.SendMessage("OnMolder");
		EngineLoop.Run(2, 0.03f);
		Assert.Contains("cannot molder", Message());
	}

	[Fact]
	public void RecallOfASymbolGivesOneOfTheGradeBelow() {
		Lobby.OnSymbolListOpen();
		// Recalling a Golden Charm takes its count from 2 to 1 and adds the symbol given to the
		// list.
		Press(SymbolCell(1), "RecallButton");

		Assert.True(Lobby.SymbolRecallResultDlg.activeSelf);
		string given = Label(Lobby.SymbolRecallResultDlg, "SymbolNameLabel");
		// Either grade-below symbol may be given.
		Assert.Contains(given, new[] { "Lucky Charm", "Old Compass" });
		Assert.Equal("1", Label(SymbolCell(1), "SymbolCountLabel"));
		Assert.Contains(Lobby.CharacterListPanelScript.SymbolScript.SymbolInvenScript.SymbolInvenListBox.GetGridHelper().GetDrawContainer().Values,
			cell => Label(cell, "SymbolNameLabel") == given);

		// a player converted to the new data gets the symbol itself, shown as the molder's result
		Server.Player.WeaponInfoData.Converted = true;
		Press(SymbolCell(1), "RecallButton");
		Assert.True(Lobby.SymbolMolderResultDlgScript.SuccessObject.activeSelf);
		Assert.Contains(Label(Lobby.SymbolMolderResultDlg, "SymbolNameLabel"), new[] { "Lucky Charm", "Old Compass" });
		// The second recall used up the last Golden Charm.
		Assert.Null(Server.Player.ArtifactInfoData.ArtifactDataList.Find(a => a.ID == 3));

		Press(SymbolCell(0), "RecallButton");
		Assert.Contains("cannot recall", Message());
	}
}
