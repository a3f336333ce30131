using Protocol;
using UnityEngine;

/// <summary>
/// The mail box (SceneLobby.OnMailListOpen): one cell a mail, with its sender, its text and the
/// item it holds; a cell's buttons accept the mail (its item is the player's) or delete it. The
/// server's reply to either calls SceneLobby.DeleteMessage, and OnRefreshMessageList redraws.
/// </summary>
public class UMailListNew : MonoBehaviour
{
	public URubyStoreListBox MailListBox = new URubyStoreListBox();

	void Awake()
	{
		MailListBox.Init(OnUpdateItem);
	}

	void Update()
	{
		MailListBox.Update();
	}

	static bool OnUpdateItem(int index, GameObject itemObject, bool forceUpdate)
	{
		MailData mail = Global.PlayerInfo.GetMailData(index);
		if (mail == null)
			return false;
		DBC_Type_MessageCreatorText text = DBC_Type_MessageCreatorText.GetById(mail.Type);
		DBC_Item item = DBC_Item.GetById(mail.ItemID);
		Global.UISetLabelText(Label(itemObject, "SenderLabel"), mail.Sender);
		Global.UISetLabelText(Label(itemObject, "MessageLabel"), text != null ? text.Text : string.Empty);
		Global.UISetLabelText(Label(itemObject, "RewardLabel"), "x" + mail.Count);
		GameObject sprite = Global.GetChild(itemObject, "RewardSprite");
		if (sprite != null)
			Global.UISetSprite(sprite.GetComponent<UISprite>(), item != null ? item.Icon : string.Empty);
		return true;
	}

	static UILabel Label(GameObject itemObject, string name)
	{
		GameObject label = Global.GetChild(itemObject, name);
		return label != null ? label.GetComponent<UILabel>() : null;
	}

	/// <summary>Redraws the cells from the player's mails.</summary>
	public void Refresh()
	{
		MailListBox.GetGridHelper().UpdateGridPosition();
	}

	// A cell's accept button (UIButtonMessage passes the button).
	public void OnAccept(GameObject button)
	{
		MailData mail = Global.PlayerInfo.GetMailData(Global.GetCellIndex(MailListBox, button));
		if (mail != null)
			GameNetSendWrapperManager.Get.SendMessageAccept(mail.ID);
	}

	public void OnDelete(GameObject button)
	{
		MailData mail = Global.PlayerInfo.GetMailData(Global.GetCellIndex(MailListBox, button));
		if (mail != null)
			GameNetSendWrapperManager.Get.SendMessageDelete(mail.ID);
	}

	public void OnClose()
	{
		NGUITools.SetActive(gameObject, false);
	}
}
