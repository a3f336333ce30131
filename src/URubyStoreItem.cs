using UnityEngine;

/// <summary>
/// One cell of the gem store: name, icon and price of a store entry, and a gift button for the
/// gift entry at the same index.
/// </summary>
public class URubyStoreItem : MonoBehaviour
{
	// Discount badge, shown when the entry has a discount text.
	public GameObject EventSpriteObject;
	// Shown when there is a gift entry and gifts are enabled.
	public GameObject GiftButtonObject;

	public UILabel NameLabel;
	public UILabel PriceLabel;
	public UISprite ItemSprite;
	public UISprite PriceItemSprite;

	public ClientStoreItemData StoreData { get; protected set; }
	public ClientStoreItemData GiftData { get; protected set; }

	public void ChangeInfo(ClientStoreItemData data, ClientStoreItemData gift, bool forceUpdate)
	{
		// The same entry again needs no redraw unless the list forces it.
		if (!forceUpdate && data == StoreData && gift == GiftData)
		{
			return;
		}

		StoreData = data;
		GiftData = gift;

		NGUITools.SetActive(GiftButtonObject, GiftData != null && Global.GiftEnable);

		if (StoreData == null)
		{
			return;
		}

		Global.UISetLabelText(NameLabel, StoreData.AttributeStore.Name);
		Global.UISetSprite(ItemSprite, StoreData.AttributeStore.Icon);

		DBC_Item priceItem = DBC_Item.GetById(StoreData.AttributeStore.Price_Type);
		if (priceItem != null)
		{
			// Price type 3004 is money: the amount with 元 and no currency icon.
			if (priceItem.ID == 3004)
			{
				Global.UISetLabelText(PriceLabel, StoreData.AttributeStore.Price + "元");
				if (PriceItemSprite != null)
					NGUITools.SetActive(PriceItemSprite.gameObject, false);
			}
			else
			{
				Global.UISetLabelText(PriceLabel, StoreData.AttributeStore.Price.ToString());
				if (PriceItemSprite != null)
					NGUITools.SetActive(PriceItemSprite.gameObject, true);
				Global.UISetSprite(PriceItemSprite, priceItem.Icon);
			}
		}

		NGUITools.SetActive(EventSpriteObject, !string.IsNullOrEmpty(StoreData.AttributeStore.RateDiscount));
	}

	// Buy button: the platform takes the payment, then ReturnP.OnPurchaseSuccessful sends the
	// purchase of this entry as gems (buytype 2); a cell of the gift tab buys them for its friend.
	public void OnBuy()
	{
		SceneLobby sceneLobby = Global.GetLobbyScene();
		if (sceneLobby == null || StoreData == null)
		{
			return;
		}

		Global.PlayerInfo.GiftFriendID = null;
		for (Transform t = transform; t != null; t = t.parent)
		{
			URubyGiftStoreList giftList = t.GetComponent<URubyGiftStoreList>();
			if (giftList != null && giftList.FriendData != null)
				Global.PlayerInfo.GiftFriendID = giftList.FriendData.FriendID;
		}
		sceneLobby.buyID = StoreData.AttributeStore.ID;
		sceneLobby.buytype = 2;
	}

	// Gift button: opens the friend list to give the gift entry to.
	public void OnGift()
	{
		SceneLobby sceneLobby = Global.GetLobbyScene();
		if (sceneLobby == null || GiftData == null)
		{
			return;
		}

		sceneLobby.OpenRubyGiftFriendList(GiftData);
	}
}
