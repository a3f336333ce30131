using UnityEngine;

/// <summary>
/// Weapon enchant dialog: the weapon to enchant (icon, name, grade). During the weapon tutorial
/// it cannot be closed and points at the material slot, then at the enchant button.
/// </summary>
public class UWeaponEnchantDlg : MonoBehaviour
{
	public UIButton CloseButton;
	public GameObject Tutorial_StuffSlot;
	public GameObject Tutorial_Enchant;

	ClientWeaponData EnchantWeapon;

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

	public void SetEnchantWeapon(ClientWeaponData weapon)
	{
		Init();
		EnchantWeapon = weapon;
		if(EnchantWeapon == null || EnchantWeapon.AttributeWeapon == null)
			return;

		Global.UISetLabelText(WeaponNameLabel, EnchantWeapon.AttributeWeapon.NameKOR);
		Global.UISetLabelText(WeaponGradeLabel, EnchantWeapon.AttributeWeapon.Grade.ToString());
		Global.UISetSprite(WeaponSprite, EnchantWeapon.AttributeWeapon.Icon_Name);

		SetTutorialButtonCheck();
	}

	public void SetTutorialButtonCheck()
	{
		GameWeaponTutorial tutorial = GameWeaponTutorial.Get;
		bool isTutorial = (tutorial != null && tutorial.IsTutorial());

		if(CloseButton != null)
			CloseButton.enabled = !isTutorial;

		NGUITools.SetActive(Tutorial_StuffSlot, isTutorial && tutorial.TutorialState == eWeaponTutorialState.WEAPON_STUFF_SLOT_SELECT);
		NGUITools.SetActive(Tutorial_Enchant, isTutorial && tutorial.TutorialState == eWeaponTutorialState.WEAPON_ENCHANT_SELECT);
	}

	public void OnClose()
	{
		NGUITools.SetActive(gameObject, false);
	}
}
