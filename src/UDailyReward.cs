using UnityEngine;
using Protocol;

/// <summary>
/// Daily event reward pop-up of the lobby queue (PopupManager → SceneLobby.OnShowDailyEvent): the
/// event's text and its first reward item.
/// </summary>
public class UDailyReward : MonoBehaviour
{
	public UILabel MentLabel;
	public UISprite ItemSprite;
	public UILabel ItemCountLabel;

	// True when the reward is shown; the queue then waits for OnClose.
	public bool SetShowItem(RewardData reward)
	{
		if (reward == null)
		{
			return false;
		}

		int eventType = (int)reward.EventType;
		DBC_Message_Event eventInfo = DBC_Message_Event.First(d => d.EventType == eventType);
		Global.UISetLabelText(MentLabel, eventInfo != null ? eventInfo.GameStartScript : string.Empty);

		if (reward.Items != null && reward.Items.Count > 0)
		{
			RewardItem item = reward.Items[0];
			if (ItemSprite != null)
				NGUITools.SetActive(ItemSprite.gameObject, true);
			Global.UISetSprite(ItemSprite, GetIcon(item));
			Global.UISetLabelText(ItemCountLabel, "x" + item.Count);
		}
		else
		{
			if (ItemSprite != null)
				NGUITools.SetActive(ItemSprite.gameObject, false);
			Global.UISetLabelText(ItemCountLabel, string.Empty);
		}
		return true;
	}

	// The icon of a reward item, from the table of its kind.
	string GetIcon(RewardItem item)
	{
		switch (item.ItemType)
		{
		case Type_Item.Pet:
			DBC_Attribute_Pet pet = DBC_Attribute_Pet.GetById(item.ItemID);
			return pet != null ? pet.Icon : string.Empty;
		case Type_Item.Artifact:
			DBC_Attribute_Artifact artifact = DBC_Attribute_Artifact.GetById(item.ItemID);
			return artifact != null ? artifact.Icon : string.Empty;
		case Type_Item.Weapon:
			DBC_Attribute_Weapon weapon = DBC_Attribute_Weapon.GetById(item.ItemID);
			return weapon != null ? weapon.Icon_Name : string.Empty;
		default:
			DBC_Item dbcItem = DBC_Item.GetById(item.ItemID);
			return dbcItem != null ? dbcItem.Icon : string.Empty;
		}
	}

	// Close button: hides the pop-up and lets the queue show the next one.
	public void OnClose()
	{
		NGUITools.SetActive(gameObject, false);
		PopupManager.Get.OnClose();
	}
}
