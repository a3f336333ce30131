using System.Collections.Generic;
using UnityEngine;
using Protocol;

/// <summary>
/// Lobby panel with the equipped character, pet, weapon and symbols, the list buttons with their
/// "new" badges, and the event-store button. It slides with a TweenPosition.
/// </summary>
public class UCharacterState : MonoBehaviour
{
	// Buttons that open the lists (the scene also wires them to SceneLobby.On*ListOpen).
	public UIButton CharacterButton;
	public UIButton PetButton;
	public UIButton SymbolButton;
	public UIButton WeaponButton;

	// "New" badges on the list buttons.
	public GameObject CharacterNewObject;
	public GameObject SymbolNewObject;
	public GameObject WeaponNewObject;

	// Event-store button (wired to SceneLobby.showEventStore0) and its highlight.
	public GameObject EventStoreButton;
	public GameObject EventStoreNewObject;

	// Pointer shown on the weapon button at the weapon tutorial's WEAPON_BUTTON step.
	public GameObject Tutorial_Weapon;

	// Equipped symbol icons; item i shows the slot whose SlotNum is i + 1.
	public List<UISprite> SymbolSprites = new List<UISprite>();

	UILabel CharNameLabel;
	UILabel CharLevelLabel;
	UILabel CharHPLabel;
	UILabel CharAttackLabel;
	UILabel PetNameLabel;
	UILabel PetLevelLabel;
	UILabel PetAttackLabel;
	UILabel WeaponNameLabel;

	UISprite CharSprite;
	UISprite PetSprite;
	UISprite WeaponSprite;

	TweenPosition TweenScript;
	bool bInit = false;

	void Awake()
	{
		Init();
	}

	void OnEnable()
	{
		UpdateCharacterInfo(Global.PlayerInfo.GetCurrentCharacter());
		UpdatePetInfo(Global.PlayerInfo.GetCurrentPet());
		SetArtifactInfo();
		StoreNewCheck();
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
			case "CharNameLabel":		CharNameLabel = labels[i];		break;
			case "CharLevelLabel":		CharLevelLabel = labels[i];		break;
			case "CharHPLabel":			CharHPLabel = labels[i];		break;
			case "CharAttackLabel":		CharAttackLabel = labels[i];	break;
			case "PetNameLabel":		PetNameLabel = labels[i];		break;
			case "PetLevelLabel":		PetLevelLabel = labels[i];		break;
			case "PetAttackLabel":		PetAttackLabel = labels[i];		break;
			case "WeaponNameLabel":		WeaponNameLabel = labels[i];	break;
			}
		}

		UISprite[] sprites = GetComponentsInChildren<UISprite>(true);
		for(int i = 0; i < sprites.Length; i++)
		{
			switch(sprites[i].name)
			{
			case "CharSprite":		CharSprite = sprites[i];	break;
			case "PetSprite":		PetSprite = sprites[i];		break;
			case "WeaponSprite":	WeaponSprite = sprites[i];	break;
			}
		}

		TweenScript = GetComponent<TweenPosition>();
		// Off until SceneLobby plays it, so IsTweenPlay is false at entry.
		if(TweenScript != null)
			TweenScript.enabled = false;

		NGUITools.SetActive(Tutorial_Weapon, false);
	}

	// Name, level, HP, attack and icon of the character, and the weapon it holds.
	public void UpdateCharacterInfo(ClientCharacterData data)
	{
		Init();
		if(data == null || data.AttributeChar == null)
			return;

		DBC_Attribute_Char attr = data.AttributeChar;
		Global.UISetLabelText(CharNameLabel, attr.Name);
		Global.UISetLabelText(CharLevelLabel, string.Format("Lv.{0}", attr.Level));
		Global.UISetLabelText(CharHPLabel, attr.MaxHP.ToString());
		Global.UISetLabelText(CharAttackLabel, attr.Damage.ToString());
		Global.UISetSprite(CharSprite, attr.Icon_Name);

		ClientWeaponData weapon = null;
		if(data.ServerCharData != null)
			weapon = Global.PlayerInfo.GetClientWeaponData(data.ServerCharData.EquipWeaponDetail);

		if(weapon != null && weapon.AttributeWeapon != null)
		{
			Global.UISetLabelText(WeaponNameLabel, weapon.AttributeWeapon.NameKOR);
			Global.UISetSprite(WeaponSprite, weapon.AttributeWeapon.Icon_Name);
		}
		else
		{
			Global.UISetLabelText(WeaponNameLabel, string.Empty);
			Global.UISetSprite(WeaponSprite, string.Empty);
		}
	}

	// Name, level, attack and icon of the pet.
	public void UpdatePetInfo(ClientPetData data)
	{
		Init();
		if(data == null || data.AttributePet == null)
			return;

		DBC_Attribute_Pet attr = data.AttributePet;
		Global.UISetLabelText(PetNameLabel, attr.Name);
		Global.UISetLabelText(PetLevelLabel, string.Format("Lv.{0}", attr.Level));
		Global.UISetLabelText(PetAttackLabel, attr.Dmg.ToString());
		Global.UISetSprite(PetSprite, attr.Icon);
	}

	// Levels change when runes are spent, so both are read again.
	public void UpdateGrade()
	{
		Init();
		ClientCharacterData charData = Global.PlayerInfo.GetCurrentCharacter();
		if(charData != null && charData.AttributeChar != null)
			Global.UISetLabelText(CharLevelLabel, string.Format("Lv.{0}", charData.AttributeChar.Level));

		ClientPetData petData = Global.PlayerInfo.GetCurrentPet();
		if(petData != null && petData.AttributePet != null)
			Global.UISetLabelText(PetLevelLabel, string.Format("Lv.{0}", petData.AttributePet.Level));
	}

	// Icons of the equipped symbols; an empty slot shows no sprite.
	public void SetArtifactInfo()
	{
		List<ArtifactSlotData> slots = null;
		if(Global.PlayerInfo.ArtifactInfoData != null)
			slots = Global.PlayerInfo.ArtifactInfoData.ArtifactSlotDataList;

		for(int i = 0; i < SymbolSprites.Count; i++)
		{
			int slotNum = i + 1;
			ArtifactSlotData slot = (slots != null) ? slots.Find(d => d.SlotNum == slotNum) : null;
			DBC_Attribute_Artifact attr = (slot != null) ? DBC_Attribute_Artifact.GetById(slot.ArtifactID) : null;
			Global.UISetSprite(SymbolSprites[i], (attr != null) ? attr.Icon : string.Empty);
		}
	}

	// "New" badges from the flags that SceneLobby clears when a list is opened.
	public void StoreNewCheck()
	{
		NGUITools.SetActive(CharacterNewObject, GameDataSerializeManager.GetBoolUserID("NewCharacter", false));
		NGUITools.SetActive(SymbolNewObject, GameDataSerializeManager.GetBoolUserID("NewAritfact", false));
		NGUITools.SetActive(WeaponNewObject, GameDataSerializeManager.GetBoolUserID("NewWeapon", false));
	}

	// The event-store button shows while one of the three promo packs is not owned.
	public void checkEventStore()
	{
		SceneLobby lobby = Global.GetLobbyScene();
		if(lobby == null)
			return;

		bool allOwned = lobby.isHasAili() && lobby.isHasHaxihou() && lobby.isHasbailong();
		NGUITools.SetActive(EventStoreButton, !allOwned);
	}

	// At 3 cleared stages the button is highlighted while pack 1 is not owned.
	public void checkEventStore1()
	{
		SceneLobby lobby = Global.GetLobbyScene();
		if(lobby == null)
			return;

		NGUITools.SetActive(EventStoreNewObject, !lobby.isHasAili());
	}

	// While the weapon tutorial runs only the weapon button is enabled, with the pointer on it at
	// its step.
	public void SetTutorialButtonCheck()
	{
		GameWeaponTutorial tutorial = GameWeaponTutorial.Get;
		bool isTutorial = (tutorial != null && tutorial.IsTutorial());

		if(CharacterButton != null)
			CharacterButton.enabled = !isTutorial;
		if(PetButton != null)
			PetButton.enabled = !isTutorial;
		if(SymbolButton != null)
			SymbolButton.enabled = !isTutorial;
		if(WeaponButton != null)
			WeaponButton.enabled = true;

		NGUITools.SetActive(Tutorial_Weapon, isTutorial && tutorial.TutorialState == eWeaponTutorialState.WEAPON_BUTTON);
	}

	// TweenPosition onFinished: hidden after the reverse (closing) play only.
	public void OnTween()
	{
		if(TweenScript == null)
			return;

		if(TweenScript.direction == AnimationOrTween.Direction.Forward)
			return;

		NGUITools.SetActive(gameObject, false);
	}

	public bool IsTweenPlay()
	{
		return TweenScript != null && TweenScript.enabled;
	}
}
