using UnityEngine;

/// <summary>
/// Friend list opened from a gem store cell's gift button: the gift entry (name, icon, price) and
/// the player's friends, one cell each (child "NameLabel", the photo "PhotoTexture" and a give
/// button). SceneLobby.ServerUpdateBuyCrystal refreshes it after a gem purchase.
/// </summary>
public class URubyGiftFriendList : MonoBehaviour
{
	public UILabel GiftNameLabel;
	public UILabel GiftPriceLabel;
	public UISprite GiftItemSprite;

	// 리스트 박스의 프로퍼티
	public URubyStoreListBox RubyGiftFriendListListBox = new URubyStoreListBox();

	public ClientStoreItemData GiftData { get; protected set; }

	void Awake()
	{
		RubyGiftFriendListListBox.Init(UHeartGiftFriendList.OnUpdateItem);
	}

	void Update()
	{
		RubyGiftFriendListListBox.Update();
	}

	// The gift entry the friends are offered.
	public void FriendGiftRubyData(ClientStoreItemData giftData)
	{
		GiftData = giftData;
		if (GiftData == null)
		{
			return;
		}

		// the friends known now, drawn afresh; the friends' list asked for redraws them (RES_SentList)
		GameNetSendWrapperManager.Get.SendSentList();
		RubyGiftFriendListListBox.ChangeItemPosition(0, Global.PlayerInfo.FriendInfo.FriendDataList.Count);
		Global.UISetLabelText(GiftNameLabel, GiftData.AttributeStore.Name);
		Global.UISetSprite(GiftItemSprite, GiftData.AttributeStore.Icon);
		// Price type 3004 is money, shown with 元.
		if (GiftData.AttributeStore.Price_Type == 3004)
			Global.UISetLabelText(GiftPriceLabel, GiftData.AttributeStore.Price + "元");
		else
			Global.UISetLabelText(GiftPriceLabel, GiftData.AttributeStore.Price.ToString());
	}

	// Give button of a friend cell (UIButtonMessage passes the button): the platform takes the
	// payment of the gift entry, then ReturnP sends it as gems (buytype 2) for that friend.
	public void OnGive(GameObject button)
	{
		SceneLobby sceneLobby = Global.GetLobbyScene();
		ClientFriendData friend = UHeartGiftFriendList.GetFriendData(Global.GetCellIndex(RubyGiftFriendListListBox, button));
		if (sceneLobby == null || GiftData == null || friend == null)
			return;
		Global.PlayerInfo.GiftFriendID = friend.FriendID;
		sceneLobby.buyID = GiftData.AttributeStore.ID;
		sceneLobby.buytype = 2;
	}

	public void OnClose()
	{
		NGUITools.SetActive(gameObject, false);
	}
}
