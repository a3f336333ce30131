/*
 * Upgrade prompt popup that names a character, pet or weapon and, on OK, closes and opens the
 * lobby's matching upgrade or enchant screen. One of the three SetInfo methods must be called
 * before it is shown. Each one stores its object and clears the other two, so OnOkButton acts on
 * the last one set. Labels are found by child name in Awake, so SetInfo relies on that having run.
 */
using UnityEngine;
using Protocol;

public class UConditionUpgrade : MonoBehaviour {

	ClientCharacterData CurrentCharData;
	ClientPetData CurrentPetData;
	ClientWeaponData CurrentWeaponData;
	UILabel OKLabel;
	UILabel DescLabel;
	UILabel RuneSummonTitleLabel;
	void Awake()
    {
			Init();
    }
	
	void Start()
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	void Init()
	{
		UILabel[] labels = gameObject.GetComponentsInChildren<UILabel>(true);
		foreach(UILabel label in labels)
		{
		switch(label.name)
			{
			case "CloseLabel":
					 label.text = Global.GetUITableString(Type_UIText.UI_TEXT_15);
				break;
			case "OKLabel":
					OKLabel = label;
				break;
			case "DescLabel":
					 DescLabel = label;
				break;
			case "RuneSummonTitleLabel":
					RuneSummonTitleLabel = label;
				break;
			}
		}
	}

	public void SetInfoChar(ClientCharacterData charData)
	{
		CurrentCharData = charData;
		CurrentPetData = null;
		CurrentWeaponData = null;
		if(CurrentCharData != null)
		{
			Global.UISetLabelText(OKLabel,Global.GetUITableString(Type_UIText.UI_TEXT_58));
			string tmp = string.Empty;
			// The description shows the next level; for example, a character at Level 4 reads as
			// upgrading to 5.
			tmp = string.Format(Global.GetUITableString(Type_UIText.UI_TEXT_59),charData.AttributeChar.Name,charData.AttributeChar.Level + 1);
			Global.UISetLabelText(DescLabel,tmp);
			Global.UISetLabelText(RuneSummonTitleLabel,Global.GetUITableString(Type_UIText.UI_TEXT_60));
		}
	}
	public void SetInfoPet(ClientPetData petData)
	{
		CurrentCharData = null;
		CurrentPetData = petData;
		CurrentWeaponData = null;
		if(CurrentPetData != null)
		{
			Global.UISetLabelText(OKLabel,Global.GetUITableString(Type_UIText.UI_TEXT_58));
			string tmp = string.Empty;
			tmp = string.Format(Global.GetUITableString(Type_UIText.UI_TEXT_59),petData.AttributePet.Name,petData.AttributePet.Level + 1);
			Global.UISetLabelText(DescLabel,tmp);
			Global.UISetLabelText(RuneSummonTitleLabel,Global.GetUITableString(Type_UIText.UI_TEXT_61));
		}
	}
	public void SetInfoWeapon(ClientWeaponData weaponData)
	{
		CurrentCharData = null;
		CurrentPetData = null;
		CurrentWeaponData = weaponData;
		if(CurrentWeaponData != null)
		{
			Global.UISetLabelText(OKLabel,Global.GetUITableString(Type_UIText.UI_TEXT_62));
			
			// The weapon's name comes from its WeaponSort entry; if none is found, the description
			// keeps its previous text.
			DBC_Type_Weapon weapon = DBC_Type_Weapon.GetById(weaponData.AttributeWeapon.WeaponSort);
			if(weapon != null)
			{
				string tmp = string.Empty;
				tmp = string.Format(Global.GetUITableString(Type_UIText.UI_TEXT_63),weapon.Name,weaponData.AttributeWeapon.Grade + 1);
				Global.UISetLabelText(DescLabel,tmp);
			}
			Global.UISetLabelText(RuneSummonTitleLabel,Global.GetUITableString(Type_UIText.UI_TEXT_64));
		}		
	}
	
	public void OnCloseButton()
	{
		// Closing resets the stored GameConditionUpgradeCount for the user to 0 before hiding the
		// popup and telling PopupManager it closed.
		GameDataSerializeManager.SetIntUserID("GameConditionUpgradeCount", 0);
		NGUITools.SetActive(gameObject, false);
		PopupManager.Get.OnClose();
	}
	
	public void OnOkButton()
	{
		// The popup is hidden and its popup event ended first, even when no lobby scene is found
		// and nothing further opens.
		NGUITools.SetActive(gameObject,false);
		PopupManager.Get.PopupEventEnd();
		
		SceneLobby scene = Global.GetLobbyScene();
		
		if(scene == null)
			return;
		
		if(CurrentCharData != null)
		{
			scene.OpenCharacterUpgrade(CurrentCharData);		
		}
		else if(CurrentPetData != null)
		{
			scene.OpenPetUpgrade(CurrentPetData);		
		}
		else if(CurrentWeaponData != null)
		{
			NGUITools.SetActive(scene.WeaponEnchantDlg, true);
			
			if(scene.WeaponEnchantDlgScript != null)
			{
				// Before the enchant dialog is filled, the player's character of the weapon's
				// usage class, when there is one, becomes the equip selection.
				ClientCharacterData charData = Global.PlayerInfo.GetCharacterClass(CurrentWeaponData.AttributeWeapon.UsageClass);
				if(charData != null)
				{
					Global.PlayerInfo.EquipSelectCharacterDataID = charData.AttributeChar.ID;
					Global.PlayerInfo.SetEquipSelectClass(charData.AttributeChar.Class);
				}
				scene.WeaponEnchantDlgScript.SetEnchantWeapon(CurrentWeaponData);
			}
		}
	}
}
