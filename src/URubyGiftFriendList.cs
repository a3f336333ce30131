using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Friend list opened from a gem store cell's gift button: the gift entry (name, icon, price) and
/// the player's friends, one cell each (child "NameLabel" and the photo "PhotoTexture").
/// SceneLobby.ServerUpdateBuyCrystal refreshes it after a gem purchase.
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
		RubyGiftFriendListListBox.Init(this.OnUpdateItem);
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

		Global.UISetLabelText(GiftNameLabel, GiftData.AttributeStore.Name);
		Global.UISetSprite(GiftItemSprite, GiftData.AttributeStore.Icon);
		// Price type 3004 is money, shown with 元.
		if (GiftData.AttributeStore.Price_Type == 3004)
			Global.UISetLabelText(GiftPriceLabel, GiftData.AttributeStore.Price + "元");
		else
			Global.UISetLabelText(GiftPriceLabel, GiftData.AttributeStore.Price.ToString());
	}

	// The friend shown at a list index, in the order of the friend list; null past the end.
	ClientFriendData GetFriendData(int index)
	{
		List<ClientFriendData> friends = new List<ClientFriendData>(Global.PlayerInfo.FriendInfo.FriendDataList.Values);
		if (index < 0 || index >= friends.Count)
		{
			return null;
		}
		return friends[index];
	}

	// False past the last friend; the helper frees the cell.
	bool OnUpdateItem(int index, GameObject itemObject, bool forceUpdate)
	{
		ClientFriendData friend = GetFriendData(index);
		if (friend == null)
		{
			return false;
		}

		GameObject nameObject = Global.GetChild(itemObject, "NameLabel");
		if (nameObject != null)
			Global.UISetLabelText(nameObject.GetComponent<UILabel>(), friend.szName);

		GameObject photoObject = Global.GetChild(itemObject, "PhotoTexture");
		if (photoObject != null && friend.KakaoImage != null)
		{
			UITexture photo = photoObject.GetComponent<UITexture>();
			if (photo != null)
				photo.mainTexture = friend.KakaoImage;
		}
		return true;
	}

	public void OnClose()
	{
		NGUITools.SetActive(gameObject, false);
	}
}
