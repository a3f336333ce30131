using UnityEngine;

/// <summary>
/// Weapon enchant dialog: the weapon to enchant (icon, name, grade), the material slot (the
/// material's icon and name, chosen from the select list) and the enchant. During the weapon
/// tutorial it cannot be closed and points at the material slot, then at the enchant button.
/// </summary>
public class UWeaponEnchantDlg : MonoBehaviour
{
	public UIButton CloseButton;
	public GameObject Tutorial_StuffSlot;
	public GameObject Tutorial_Enchant;

	public ClientWeaponData EnchantWeapon { get; private set; }
	ClientWeaponData StuffWeapon;

	UILabel WeaponNameLabel;
	UILabel WeaponGradeLabel;
	UILabel StuffNameLabel;
	UISprite WeaponSprite;
	UISprite StuffSprite;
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
			case "StuffNameLabel":		StuffNameLabel = labels[i];		break;
			}
		}

		UISprite[] sprites = GetComponentsInChildren<UISprite>(true);
		for(int i = 0; i < sprites.Length; i++)
		{
			if(sprites[i].name == "WeaponSprite")
				WeaponSprite = sprites[i];
			else if(sprites[i].name == "StuffSprite")
				StuffSprite = sprites[i];
		}
	}

	public void SetEnchantWeapon(ClientWeaponData weapon)
	{
		Init();
		EnchantWeapon = weapon;
		SetStuff(null);
		if(EnchantWeapon == null || EnchantWeapon.AttributeWeapon == null)
			return;

		Global.UISetLabelText(WeaponNameLabel, EnchantWeapon.AttributeWeapon.NameKOR);
		Global.UISetLabelText(WeaponGradeLabel, EnchantWeapon.AttributeWeapon.Grade.ToString());
		Global.UISetSprite(WeaponSprite, EnchantWeapon.AttributeWeapon.Icon_Name);

		SetTutorialButtonCheck();
		GameWeaponTutorial.Touch(eWeaponTutorialState.WEAPON_ENCHANT_BUTTON_SELECT);
	}

	// The material slot: the select list of the weapons that can be the material.
	public void OnStuffSlot()
	{
		SceneLobby lobby = Global.GetLobbyScene();
		if(lobby == null)
			return;

		NGUITools.SetActive(lobby.WeaponEnchantSelectListPanel, true);
		lobby.WeaponEnchantSelectListScript.SetInfo(EnchantWeapon);
		GameWeaponTutorial.Touch(eWeaponTutorialState.WEAPON_STUFF_SLOT_SELECT);
	}

	// The material chosen in the select list.
	public void SetStuffWeapon(ClientWeaponData stuff)
	{
		SetStuff(stuff);
		GameWeaponTutorial.Touch(eWeaponTutorialState.WEAPON_STUFF_SELECT);
	}

	void SetStuff(ClientWeaponData stuff)
	{
		StuffWeapon = stuff;
		bool shown = (stuff != null && stuff.AttributeWeapon != null);
		Global.UISetLabelText(StuffNameLabel, shown ? stuff.AttributeWeapon.NameKOR : string.Empty);
		Global.UISetSprite(StuffSprite, shown ? stuff.AttributeWeapon.Icon_Name : string.Empty);
	}

	// Asks the server to enchant the weapon with the material (none when no material was chosen).
	public void OnEnchant()
	{
		if(EnchantWeapon == null)
			return;

		ulong stuffUid = (StuffWeapon != null) ? StuffWeapon.ServerWeaponDetail.UID : 0;
		GameNetSendWrapperManager.Get.SendWeaponEnchant(EnchantWeapon.ServerWeaponDetail.UID, stuffUid);
		OnClose();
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
