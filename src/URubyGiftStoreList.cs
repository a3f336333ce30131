using UnityEngine;

/// <summary>
/// Gift tab of the store: the friend the gems are for, and the gift store entries, each in a
/// URubyStoreItem cell.
/// </summary>
public class URubyGiftStoreList : MonoBehaviour
{
	public UILabel FriendNameLabel;

	// 리스트 박스의 프로퍼티
	public URubyGiftStoreListBox RubyGiftStoreListBoxBoxInfo = new URubyGiftStoreListBox();

	public ClientFriendData FriendData { get; protected set; }

	void Awake()
	{
		RubyGiftStoreListBoxBoxInfo.Init(this.OnUpdateItem);
	}

	void Update()
	{
		RubyGiftStoreListBoxBoxInfo.Update();
	}

	// False for an index past the list or a cell without URubyStoreItem; the helper frees the cell.
	bool OnUpdateItem(int index, GameObject itemObject, bool forceUpdate)
	{
		ClientStoreItemData info = Global.PlayerInfo.GetRubyGiftStoreData(index);
		if (info == null)
		{
			return false;
		}

		URubyStoreItem item = itemObject.GetComponent<URubyStoreItem>();
		if (item == null)
		{
			return false;
		}

		// A gift entry has no gift of its own.
		item.ChangeInfo(info, null, forceUpdate);
		return true;
	}

	public void SetFriendInfo(ClientFriendData friendData)
	{
		FriendData = friendData;
		Global.UISetLabelText(FriendNameLabel, FriendData != null ? FriendData.szName : string.Empty);
	}
}
