using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Heart-gift screen: the player's friends, one cell each (child "NameLabel" and the photo
/// "PhotoTexture"), with a button that sends the friend a heart, shown while no heart was sent
/// lately; a tap on the photo asks for the friend's profile. SceneLobby.ServerSentList refreshes it
/// when the sent list arrives and after a heart is sent.
/// </summary>
public class UHeartGiftFriendList : MonoBehaviour
{
	// 리스트 박스의 프로퍼티
	public URubyStoreListBox HeartGiftFriendListListBox = new URubyStoreListBox();

	void Awake()
	{
		HeartGiftFriendListListBox.Init(OnUpdateItem);
	}

	void Update()
	{
		HeartGiftFriendListListBox.Update();
	}

	// The friend shown at a list index, in the order of the friend list; null past the end.
	public static ClientFriendData GetFriendData(int index)
	{
		List<ClientFriendData> friends = new List<ClientFriendData>(Global.PlayerInfo.FriendInfo.FriendDataList.Values);
		if (index < 0 || index >= friends.Count)
		{
			return null;
		}
		return friends[index];
	}

	// False past the last friend; the helper frees the cell. URubyGiftFriendList draws its cells so too.
	public static bool OnUpdateItem(int index, GameObject itemObject, bool forceUpdate)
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

		GameObject heartButton = Global.GetChild(itemObject, "HeartButton");
		if (heartButton != null)
			NGUITools.SetActive(heartButton, !friend.HeartSent);
		return true;
	}

	// Heart button of a cell (UIButtonMessage passes the button): sends that cell's friend a heart.
	public void OnHeartSend(GameObject button)
	{
		ClientFriendData friend = GetFriendData(Global.GetCellIndex(HeartGiftFriendListListBox, button));
		if (friend != null)
			GameNetSendWrapperManager.Get.SendHeart(friend.FriendID);
	}

	// Photo of a cell: asks for that cell's friend's profile (SceneLobby.ServerUserDetail shows it).
	public void OnFriendInfo(GameObject button)
	{
		ClientFriendData friend = GetFriendData(Global.GetCellIndex(HeartGiftFriendListListBox, button));
		if (friend != null)
			GameNetSendWrapperManager.Get.SendUserDetail(friend.FriendID);
	}

	public void OnClose()
	{
		NGUITools.SetActive(gameObject, false);
	}
}
