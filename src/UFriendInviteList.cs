using UnityEngine;

/// <summary>
/// Friend-invite screen: a paged list, one UFriendInviteListPageItem cell a page of invite targets.
/// SceneLobby.ServerSentList refreshes it when the sent list arrives.
/// </summary>
public class UFriendInviteList : MonoBehaviour
{
	// 리스트 박스의 프로퍼티
	public UFriendInviteListBox FriendInviteListBox = new UFriendInviteListBox();

	void Awake()
	{
		FriendInviteListBox.Init(this.OnUpdateItem);
	}

	void Update()
	{
		FriendInviteListBox.Update();
	}

	// False past the last page or for a cell without UFriendInviteListPageItem; the helper frees the cell.
	bool OnUpdateItem(int index, GameObject itemObject, bool forceUpdate)
	{
		InviteFriendPageInfo page = Global.PlayerInfo.GetInviteFriendPageData(index);
		if (page == null)
		{
			return false;
		}

		UFriendInviteListPageItem item = itemObject.GetComponent<UFriendInviteListPageItem>();
		if (item == null)
		{
			return false;
		}

		item.ChangeInfo(page, forceUpdate);
		return true;
	}

	public void OnClose()
	{
		NGUITools.SetActive(gameObject, false);
	}
}
