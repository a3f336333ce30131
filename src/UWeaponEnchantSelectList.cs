using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// List of weapons to use as enchant material: the weapons held besides the one enchanted and
/// those a character holds. Picking one puts it in the enchant dialog's material slot. During the
/// weapon tutorial it cannot be closed and points at the material to pick.
/// </summary>
public class UWeaponEnchantSelectList : MonoBehaviour
{
	public UIButton CloseButton;
	public GameObject Tutorial_Stuff;
	public UCharacterListSelectListBox StuffListBox;

	List<ClientWeaponData> StuffList = new List<ClientWeaponData>();

	void Awake()
	{
		StuffListBox.Init(OnUpdateStuffItem);
	}

	void Update()
	{
		StuffListBox.Update();
	}

	public void SetInfo(ClientWeaponData enchantWeapon)
	{
		StuffList = Global.PlayerInfo.WeaponDataList.FindAll(w => w != enchantWeapon && !Global.PlayerInfo.IsEquipWeapon(w));
		StuffListBox.ChangeItemPosition(0, StuffList.Count);
	}

	bool OnUpdateStuffItem(Int32 index, GameObject itemObject, bool forceUpdate)
	{
		return index >= 0 && index < StuffList.Count && UWeaponInven.ShowWeapon(itemObject, StuffList[index]);
	}

	// An item's button: its weapon becomes the material.
	public void OnSelectStuff(GameObject button)
	{
		int index = Global.GetCellIndex(StuffListBox, button);
		SceneLobby lobby = Global.GetLobbyScene();
		if(index < 0 || index >= StuffList.Count || lobby == null)
			return;

		lobby.WeaponEnchantDlgScript.SetStuffWeapon(StuffList[index]);
		OnClose();
	}

	public void SetTutorialButtonCheck()
	{
		GameWeaponTutorial tutorial = GameWeaponTutorial.Get;
		bool isTutorial = (tutorial != null && tutorial.IsTutorial());

		if(CloseButton != null)
			CloseButton.enabled = !isTutorial;

		NGUITools.SetActive(Tutorial_Stuff, isTutorial && tutorial.TutorialState == eWeaponTutorialState.WEAPON_STUFF_SELECT);
	}

	public void OnClose()
	{
		NGUITools.SetActive(gameObject, false);
	}
}
