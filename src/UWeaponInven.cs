using System;
using UnityEngine;

/// <summary>
/// Weapon inventory of the weapon tab: the number of weapons held and a scrolling list of them
/// (icon, name, grade), drawn through the character list's list box.
/// </summary>
public class UWeaponInven : MonoBehaviour
{
	public UCharacterListSelectListBox WeaponInvenListBox;

	UILabel WeaponCountLabel;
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
	}

	/// <summary>
	/// False past the end of the list, so the grid helper frees the item. The first item carries
	/// the weapon tutorial's pointer at its item-select step.
	/// </summary>
	bool OnUpdateWeaponItem(Int32 index, GameObject itemObject, bool forceUpdate)
	{
		if(index < 0 || index >= Global.PlayerInfo.WeaponDataList.Count)
			return false;

		ClientWeaponData weapon = Global.PlayerInfo.WeaponDataList[index];
		if(weapon == null || weapon.AttributeWeapon == null)
			return false;

		Global.UISetSprite(GetSprite(itemObject, "WeaponSprite"), weapon.AttributeWeapon.Icon_Name);
		Global.UISetLabelText(GetLabel(itemObject, "WeaponNameLabel"), weapon.AttributeWeapon.NameKOR);
		Global.UISetLabelText(GetLabel(itemObject, "WeaponGradeLabel"), weapon.AttributeWeapon.Grade.ToString());
		NGUITools.SetActive(Global.GetChild(itemObject, "NewObject"), weapon.bNewWeapon);

		GameWeaponTutorial tutorial = GameWeaponTutorial.Get;
		bool pointer = (index == 0 && tutorial != null && tutorial.TutorialState == eWeaponTutorialState.WEAPON_ITEM_SELECT);
		NGUITools.SetActive(Global.GetChild(itemObject, "Tutorial"), pointer);
		return true;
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
