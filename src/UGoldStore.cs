using UnityEngine;

/// <summary>
/// Gold store screen: feeds the gold store entries to its list. Gold and hearts are bought the
/// same way (buytype 1), so a cell is a UHeartStoreItem.
/// </summary>
public class UGoldStore : MonoBehaviour
{
	// 리스트 박스의 프로퍼티
	public URubyStoreListBox GoldStoreListBoxBoxInfo = new URubyStoreListBox();

	void Awake()
	{
		GoldStoreListBoxBoxInfo.Init(this.OnUpdateItem);
	}

	void Update()
	{
		GoldStoreListBoxBoxInfo.Update();
	}

	// False for an index past the list or a cell without UHeartStoreItem; the helper frees the cell.
	bool OnUpdateItem(int index, GameObject itemObject, bool forceUpdate)
	{
		ClientStoreItemData info = Global.PlayerInfo.GetGoldStoreData(index);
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
