using System;
using UnityEngine;

/// <summary>
/// Weapon inventory of the weapon tab: the number of weapons held and a scrolling list of them
/// (icon, name, grade), drawn through the character list's list box. The weapon chosen shows its
/// equip and enchant buttons.
/// </summary>
public class UWeaponInven : MonoBehaviour
{
	public UCharacterListSelectListBox WeaponInvenListBox;

	UILabel WeaponCountLabel;
	int SelectIndex = -1;
	bool bInit = false;

	void Awake()
	{
		Init();
		WeaponInvenListBox.Init(OnUpdateWeaponItem);
	}

	void Start()
	{
		WeaponInvenListBox.ChangeItemPosition(0, Global.PlayerInfo.WeaponDataList.Count);
	}

	void Update()
	{
		WeaponInvenListBox.Update();
	}

	void Init()
	{
		if(bInit)
			return;
		bInit = true;

		UILabel[] labels = GetComponentsInChildren<UILabel>(true);
		for(int i = 0; i < labels.Length; i++)
		{
			switch(labels[i].name)
			{
			case "WeaponCountLabel":
				WeaponCountLabel = labels[i];
				break;
			}
		}
	}

	public void SetInfo()
	{
		Init();
		Global.UISetLabelText(WeaponCountLabel, Global.PlayerInfo.WeaponDataList.Count.ToString());
		// Drawn over the list's whole length again, as it may have grown or shrunk.
		WeaponInvenListBox.ChangeItemPosition(0, Global.PlayerInfo.WeaponDataList.Count);
	}

	/// <summary>
	/// False past the end of the list, so the grid helper frees the item. The first item carries
	/// the weapon tutorial's pointer at its item-select step, the chosen one its buttons and, at
	/// the enchant-button step, the pointer on its enchant button.
	/// </summary>
	bool OnUpdateWeaponItem(Int32 index, GameObject itemObject, bool forceUpdate)
	{
		if(index < 0 || index >= Global.PlayerInfo.WeaponDataList.Count)
			return false;

		ClientWeaponData weapon = Global.PlayerInfo.WeaponDataList[index];
		if(!ShowWeapon(itemObject, weapon))
			return false;
		NGUITools.SetActive(Global.GetChild(itemObject, "NewObject"), weapon.bNewWeapon);
		NGUITools.SetActive(Global.GetChild(itemObject, "EquipButton"), index == SelectIndex);
		NGUITools.SetActive(Global.GetChild(itemObject, "EnchantButton"), index == SelectIndex);

		GameWeaponTutorial tutorial = GameWeaponTutorial.Get;
		eWeaponTutorialState state = (tutorial != null) ? tutorial.TutorialState : eWeaponTutorialState.NONE;
		NGUITools.SetActive(Global.GetChild(itemObject, "Tutorial"), index == 0 && state == eWeaponTutorialState.WEAPON_ITEM_SELECT);
		NGUITools.SetActive(Global.GetChild(itemObject, "EnchantTutorial"), index == SelectIndex && state == eWeaponTutorialState.WEAPON_ENCHANT_BUTTON_SELECT);
		return true;
	}

	/// <summary>A weapon's icon, name and grade in a list item; false when it has no row.</summary>
	public static bool ShowWeapon(GameObject itemObject, ClientWeaponData weapon)
	{
		if(weapon == null || weapon.AttributeWeapon == null)
			return false;

		Global.UISetSprite(GetSprite(itemObject, "WeaponSprite"), weapon.AttributeWeapon.Icon_Name);
		Global.UISetLabelText(GetLabel(itemObject, "WeaponNameLabel"), weapon.AttributeWeapon.NameKOR);
		Global.UISetLabelText(GetLabel(itemObject, "WeaponGradeLabel"), weapon.AttributeWeapon.Grade.ToString());
		return true;
	}

	// An item's button: its weapon is chosen.
	public void OnSelectWeapon(GameObject button)
	{
		SelectIndex = Global.GetCellIndex(WeaponInvenListBox, button);
		WeaponInvenListBox.GetGridHelper().RefreshAll();
		GameWeaponTutorial.Touch(eWeaponTutorialState.WEAPON_ITEM_SELECT);
	}

	// The item's weapon to the character the tab shows, through the server.
	public void OnEquipWeapon(GameObject button)
	{
		ClientWeaponData weapon = CellWeapon(button);
		ClientCharacterData charData = UWeaponEquip.GetCharacter();
		if(weapon != null && charData != null)
			GameNetSendWrapperManager.Get.SendEquipWeapon(charData.AttributeChar.ID, weapon.ServerWeaponDetail.UID);
	}

	// The item's weapon into the enchant dialog.
	public void OnEnchantWeapon(GameObject button)
	{
		ClientWeaponData weapon = CellWeapon(button);
		SceneLobby lobby = Global.GetLobbyScene();
		if(weapon == null || lobby == null)
			return;

		NGUITools.SetActive(lobby.WeaponEnchantDlg, true);
		lobby.WeaponEnchantDlgScript.SetEnchantWeapon(weapon);
	}

	ClientWeaponData CellWeapon(GameObject button)
	{
		int index = Global.GetCellIndex(WeaponInvenListBox, button);
		return (index >= 0 && index < Global.PlayerInfo.WeaponDataList.Count) ? Global.PlayerInfo.WeaponDataList[index] : null;
	}

	static UISprite GetSprite(GameObject parent, string name)
	{
		GameObject go = Global.GetChild(parent, name);
		return (go != null) ? go.GetComponent<UISprite>() : null;
	}

	static UILabel GetLabel(GameObject parent, string name)
	{
		GameObject go = Global.GetChild(parent, name);
		return (go != null) ? go.GetComponent<UILabel>() : null;
	}
}
