using UnityEngine;

/// <summary>
/// The friends to ask for help with the current stage (SceneLobby.OnFriendHelpListOpen), drawn as
/// the heart-gift list draws them; a tap on a friend's photo asks for that friend's profile, which
/// offers only the help button while this list is open.
/// </summary>
public class UHelpFriendList : MonoBehaviour
{
	public URubyStoreListBox HelpFriendListListBox = new URubyStoreListBox();

	void Awake()
	{
		HelpFriendListListBox.Init(UHeartGiftFriendList.OnUpdateItem);
	}

	void Update()
	{
		HelpFriendListListBox.Update();
	}

	public void OnFriendInfo(GameObject button)
	{
		ClientFriendData friend = UHeartGiftFriendList.GetFriendData(Global.GetCellIndex(HelpFriendListListBox, button));
		if (friend != null)
			GameNetSendWrapperManager.Get.SendUserDetail(friend.FriendID);
	}

	public void OnClose()
	{
		NGUITools.SetActive(gameObject, false);
	}
}
