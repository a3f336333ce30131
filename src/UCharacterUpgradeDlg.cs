using UnityEngine;

/// <summary>
/// Character upgrade dialog: the character's current level row and the next one of its class
/// ("MAX" when there is none). The "Upgrade" child shows only for an owned character that can
/// still level up, with the next level's price; its button (RightRune) asks the server for it.
/// </summary>
public class UCharacterUpgradeDlg : MonoBehaviour
{
	public GameObject Upgrade;
	public GameObject NextSprite;

	ClientCharacterData CurrentCharData;

	UILabel CharNameLabel;
	UILabel CurrentLevelLabel;
	UILabel CurrentHPLabel;
	UILabel CurrentAttackLabel;
	UILabel NextLevelLabel;
	UILabel NextHPLabel;
	UILabel NextAttackLabel;
	UILabel PriceLabel;
	UISprite CharSprite;
	UISprite PriceItemSprite;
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

		// Runs once; true includes inactive children, so labels under a hidden Upgrade are found
		// too.
		UILabel[] labels = GetComponentsInChildren<UILabel>(true);
		for(int i = 0; i < labels.Length; i++)
		{
			switch(labels[i].name)
			{
			case "CharNameLabel":		CharNameLabel = labels[i];		break;
			case "CurrentLevelLabel":	CurrentLevelLabel = labels[i];	break;
			case "CurrentHPLabel":		CurrentHPLabel = labels[i];		break;
			case "CurrentAttackLabel":	CurrentAttackLabel = labels[i];	break;
			case "NextLevelLabel":		NextLevelLabel = labels[i];		break;
			case "NextHPLabel":			NextHPLabel = labels[i];		break;
			case "NextAttackLabel":		NextAttackLabel = labels[i];	break;
			case "PriceLabel":			PriceLabel = labels[i];			break;
			}
		}

		UISprite[] sprites = GetComponentsInChildren<UISprite>(true);
		for(int i = 0; i < sprites.Length; i++)
		{
			if(sprites[i].name == "CharSprite")
				CharSprite = sprites[i];
			else if(sprites[i].name == "PriceItemSprite")
				PriceItemSprite = sprites[i];
		}
	}

	public void SetInfo(ClientCharacterData data)
	{
		// Null keeps the previous character on the dialog.
		if(data == null)
			return;

		CurrentCharData = data;
		UpdateInfo();
	}

	/// <summary>
	/// After an upgrade the owned character of the class is another row, so it is read again.
	/// </summary>
	public void UpdateInfo()
	{
		Init();
		if(CurrentCharData == null || CurrentCharData.AttributeChar == null)
			return;

		ClientCharacterData owned = Global.PlayerInfo.GetCharacterClass(CurrentCharData.AttributeChar.Class);
		// With no owned character of this class, the given row stays and Upgrade is hidden.
		if(owned != null && owned.AttributeChar != null)
			CurrentCharData = owned;

		DBC_Attribute_Char current = CurrentCharData.AttributeChar;
		// E.g. Lv.3 of class 2 looks for the row with Level 4 and Class 2; none means max level.
		int nextLevel = current.Level + 1;
		int charClass = current.Class;
		DBC_Attribute_Char next = DBC_Attribute_Char.First(d => d.Level == nextLevel && d.Class == charClass);

		Global.UISetLabelText(CharNameLabel, current.Name);
		Global.UISetSprite(CharSprite, current.Icon_Name);
		Global.UISetLabelText(CurrentLevelLabel, string.Format("Lv.{0}", current.Level));
		Global.UISetLabelText(CurrentHPLabel, current.MaxHP.ToString());
		Global.UISetLabelText(CurrentAttackLabel, current.Damage.ToString());

		if(next != null)
		{
			Global.UISetLabelText(NextLevelLabel, string.Format("Lv.{0}", next.Level));
			Global.UISetLabelText(NextHPLabel, next.MaxHP.ToString());
			Global.UISetLabelText(NextAttackLabel, next.Damage.ToString());
			DBC_Item item = DBC_Item.GetById(next.PriceType);
			// A price type with no item row leaves the price label and icon as they were.
			if(item != null)
			{
				Global.UISetLabelText(PriceLabel, next.Price.ToString());
				Global.UISetSprite(PriceItemSprite, item.Icon);
			}
		}
		else
		{
			Global.UISetLabelText(NextLevelLabel, "MAX");
			Global.UISetLabelText(NextHPLabel, string.Empty);
			Global.UISetLabelText(NextAttackLabel, string.Empty);
		}

		NGUITools.SetActive(NextSprite, next != null);
		// Needs both a next level and ownership; an unowned character only previews the next row.
		NGUITools.SetActive(Upgrade, next != null && CurrentCharData.ServerCharData != null);
	}

	public void OnUpgradeButton()
	{
		// Sends the current row's ID, not the next one's; an unowned character sends nothing.
		if(CurrentCharData != null && CurrentCharData.ServerCharData != null)
			GameNetSendWrapperManager.Get.SendUpgradeChar(CurrentCharData.AttributeChar.ID);
	}

	public void OnClose()
	{
		NGUITools.SetActive(gameObject, false);
	}
}
