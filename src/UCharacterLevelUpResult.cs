using UnityEngine;
using Protocol;

/// <summary>
/// Result after a character or pet levels up: its new level, name, icon and attack, and the
/// symbol won with a character upgrade, if any. SceneLobby shows the panel before filling it.
/// </summary>
public class UCharacterLevelUpResult : MonoBehaviour
{
	// Shown only when the upgrade gave a symbol.
	public GameObject RewardObject;

	UILabel NameLabel;
	UILabel LevelLabel;
	UILabel AttackLabel;
	UILabel RewardNameLabel;
	UISprite IconSprite;
	UISprite RewardSprite;
	bool bInit = false;

	void Awake()
	{
		Init();
	}

	/// <summary>
	/// Runs once, from Awake or from the first SetInfo call, whichever comes first; the SetInfo
	/// calls cover an object whose Awake has not run yet.
	/// </summary>
	void Init()
	{
		if(bInit)
			return;
		bInit = true;

		// true includes inactive children, so labels under a hidden RewardObject are found; with
		// duplicate names the last one wins.
		UILabel[] labels = GetComponentsInChildren<UILabel>(true);
		for(int i = 0; i < labels.Length; i++)
		{
			switch(labels[i].name)
			{
			case "NameLabel":		NameLabel = labels[i];			break;
			case "LevelLabel":		LevelLabel = labels[i];			break;
			case "AttackLabel":		AttackLabel = labels[i];		break;
			case "RewardNameLabel":	RewardNameLabel = labels[i];	break;
			}
		}

		UISprite[] sprites = GetComponentsInChildren<UISprite>(true);
		for(int i = 0; i < sprites.Length; i++)
		{
			switch(sprites[i].name)
			{
			case "IconSprite":		IconSprite = sprites[i];	break;
			case "RewardSprite":	RewardSprite = sprites[i];	break;
			}
		}
	}

	public void SetInfoChar(int charID, ArtifactData rewardArtifact)
	{
		Init();
		DBC_Attribute_Char attr = DBC_Attribute_Char.GetById(charID);
		// An unknown ID leaves the labels showing the previous character.
		if(attr != null)
		{
			Global.UISetLabelText(NameLabel, attr.Name);
			Global.UISetLabelText(LevelLabel, string.Format("Lv.{0}", attr.Level));
			Global.UISetLabelText(AttackLabel, string.Format(Global.GetUITableString(Type_UIText.UI_TEXT_03), attr.Damage));
			Global.UISetSprite(IconSprite, attr.Icon_Name);
		}

		// No symbol, or one with no table row, hides the reward part.
		DBC_Attribute_Artifact reward = (rewardArtifact != null) ? DBC_Attribute_Artifact.GetById(rewardArtifact.ID) : null;
		NGUITools.SetActive(RewardObject, reward != null);
		if(reward != null)
		{
			Global.UISetLabelText(RewardNameLabel, reward.Name);
			Global.UISetSprite(RewardSprite, reward.Icon);
		}
	}

	public void SetInfoPet(int petID)
	{
		Init();
		DBC_Attribute_Pet attr = DBC_Attribute_Pet.GetById(petID);
		if(attr != null)
		{
			Global.UISetLabelText(NameLabel, attr.Name);
			Global.UISetLabelText(LevelLabel, string.Format("Lv.{0}", attr.Level));
			Global.UISetLabelText(AttackLabel, string.Format(Global.GetUITableString(Type_UIText.UI_TEXT_03), attr.Dmg));
			Global.UISetSprite(IconSprite, attr.Icon);
		}

		NGUITools.SetActive(RewardObject, false);
	}

	// OKButton
	public void OnOKButton()
	{
		NGUITools.SetActive(gameObject, false);
	}
}
