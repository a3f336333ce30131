using UnityEngine;

/// <summary>
/// Heart store screen: feeds the heart store entries to its list of UHeartStoreItem cells.
/// </summary>
public class UHeartStore : MonoBehaviour
{
	// 리스트 박스의 프로퍼티
	public URubyStoreListBox HeartStoreListBoxBoxInfo = new URubyStoreListBox();

	void Awake()
	{
		HeartStoreListBoxBoxInfo.Init(this.OnUpdateItem);
	}

	void Update()
	{
		HeartStoreListBoxBoxInfo.Update();
	}

	// False for an index past the list or a cell without UHeartStoreItem; the helper frees the cell.
	bool OnUpdateItem(int index, GameObject itemObject, bool forceUpdate)
	{
		ClientStoreItemData info = Global.PlayerInfo.GetHeartStoreData(index);
		if (info == null)
		{
			return false;
		}

		UHeartStoreItem item = itemObject.GetComponent<UHeartStoreItem>();
		if (item == null)
		{
			return false;
		}

		item.ChangeInfo(info, forceUpdate);
		return true;
	}
}
