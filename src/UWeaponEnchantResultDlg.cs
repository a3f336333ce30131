using UnityEngine;
using Protocol;

/// <summary>
/// Result of a weapon enchant: the weapon it gave (icon, name, grade). It shows itself, and moves
/// the weapon tutorial that waited for this enchant to its end.
/// </summary>
public class UWeaponEnchantResultDlg : MonoBehaviour
{
	UILabel WeaponNameLabel;
	UILabel WeaponGradeLabel;
	UISprite WeaponSprite;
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

		UILabel[] labels = GetComponentsInChildren<UILabel>(true);
		for(int i = 0; i < labels.Length; i++)
		{
			switch(labels[i].name)
			{
			case "WeaponNameLabel":		WeaponNameLabel = labels[i];	break;
			case "WeaponGradeLabel":	WeaponGradeLabel = labels[i];	break;
			}
		}

		UISprite[] sprites = GetComponentsInChildren<UISprite>(true);
		for(int i = 0; i < sprites.Length; i++)
		{
			if(sprites[i].name == "WeaponSprite")
				WeaponSprite = sprites[i];
		}
	}

	public void ResultNewEnchant(WeaponDetail rewardWeapon)
	{
		NGUITools.SetActive(gameObject, true);
		Init();
		if(GameWeaponTutorial.Get != null)
			GameWeaponTutorial.Get.EndEnchantTutorial();

		DBC_Attribute_Weapon attr = (rewardWeapon != null) ? DBC_Attribute_Weapon.GetById(rewardWeapon.WeaponID) : null;
		if(attr == null)
			return;

		Global.UISetLabelText(WeaponNameLabel, attr.NameKOR);
		Global.UISetLabelText(WeaponGradeLabel, attr.Grade.ToString());
		Global.UISetSprite(WeaponSprite, attr.Icon_Name);
	}

	public void OnClose()
	{
		NGUITools.SetActive(gameObject, false);
	}
}
