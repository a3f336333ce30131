using UnityEngine;

/// <summary>
/// Weapon held by the character selected in the weapon tab (the equipped character when none is
/// selected): its icon, name and grade.
/// </summary>
public class UWeaponEquip : MonoBehaviour
{
	UILabel WeaponNameLabel;
	UILabel WeaponGradeLabel;
	UILabel CharNameLabel;
	UISprite WeaponSprite;
	UISprite CharSprite;
	bool bInit = false;

	void Awake()
	{
		Init();
	}

	void Init()
	{
		if(bInit)
			return;
		bInit = true;

		// Runs once, from Awake or the first SetInfo; true includes inactive children.
		UILabel[] labels = GetComponentsInChildren<UILabel>(true);
		for(int i = 0; i < labels.Length; i++)
		{
			switch(labels[i].name)
			{
			case "WeaponNameLabel":		WeaponNameLabel = labels[i];	break;
			case "WeaponGradeLabel":	WeaponGradeLabel = labels[i];	break;
			case "CharNameLabel":		CharNameLabel = labels[i];		break;
			}
		}

		UISprite[] sprites = GetComponentsInChildren<UISprite>(true);
		for(int i = 0; i < sprites.Length; i++)
		{
			switch(sprites[i].name)
			{
			case "WeaponSprite":	WeaponSprite = sprites[i];	break;
			case "CharSprite":		CharSprite = sprites[i];	break;
			}
		}
	}

	// The character the weapon tab shows and equips.
	public static ClientCharacterData GetCharacter()
	{
		// An EquipSelectCharacterDataID that matches no character falls back to the current one.
		ClientCharacterData charData = Global.PlayerInfo.GetClientCharacterDataID(Global.PlayerInfo.EquipSelectCharacterDataID);
		return (charData != null) ? charData : Global.PlayerInfo.GetCurrentCharacter();
	}

	public void SetInfo()
	{
		Init();

		ClientCharacterData charData = GetCharacter();
		ClientWeaponData weapon = null;
		// Only a character with server data can have an equipped weapon; otherwise the weapon part
		// is blanked.
		if(charData != null && charData.ServerCharData != null)
			weapon = Global.PlayerInfo.GetClientWeaponData(charData.ServerCharData.EquipWeaponDetail);

		// Without a character row the character name and icon keep what they showed before.
		if(charData != null && charData.AttributeChar != null)
		{
			Global.UISetLabelText(CharNameLabel, charData.AttributeChar.Name);
			Global.UISetSprite(CharSprite, charData.AttributeChar.Icon_Name);
		}

		if(weapon != null && weapon.AttributeWeapon != null)
		{
			Global.UISetLabelText(WeaponNameLabel, weapon.AttributeWeapon.NameKOR);
			Global.UISetLabelText(WeaponGradeLabel, weapon.AttributeWeapon.Grade.ToString());
			Global.UISetSprite(WeaponSprite, weapon.AttributeWeapon.Icon_Name);
		}
		else
		{
			Global.UISetLabelText(WeaponNameLabel, string.Empty);
			Global.UISetLabelText(WeaponGradeLabel, string.Empty);
			Global.UISetSprite(WeaponSprite, string.Empty);
		}
	}
}
