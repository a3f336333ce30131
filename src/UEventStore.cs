using UnityEngine;

/// <summary>
/// Event-store promo: shows one gift pack (1 Victoria, 2 Xiaowanzi, 3 Bailong, as ReturnP names
/// them) that SceneLobby.showEventStoreByType picked because the player lacks it: its name (the
/// Store_List row it names), price and contents from its StoreEvent_List row.
/// </summary>
public class UEventStore : MonoBehaviour
{
	// One child object a pack, pack 1 first.
	public GameObject[] PackObjects = new GameObject[0];

	public int CurrentPack { get; protected set; }

	public void SetInfo(int pack)
	{
		CurrentPack = pack;
		for (int i = 0; i < PackObjects.Length; i++)
		{
			NGUITools.SetActive(PackObjects[i], i == pack - 1);
		}
		DBC_StoreEvent_List row = DBC_StoreEvent_List.GetById(pack);
		if (row == null || pack < 1 || pack > PackObjects.Length)
		{
			return;
		}
		DBC_Store_List store = DBC_Store_List.GetById(row.StoreID);
		DBC_Item price = DBC_Item.GetById(row.Price_ItemID);
		// Price type 3004 is money, shown with 元.
		SetLabel(PackObjects[pack - 1], "NameLabel", store != null ? store.Name : string.Empty);
		SetLabel(PackObjects[pack - 1], "PriceLabel", row.Price + (row.Price_ItemID == 3004 ? "元" : price != null ? " " + price.Item_Name : string.Empty));
		string items = string.Empty;
		foreach (int[] item in new[] { new[] { row.ItemID01, row.Count01 }, new[] { row.ItemID02, row.Count02 }, new[] { row.ItemID03, row.Count03 }, new[] { row.ItemID04, row.Count04 } })
		{
			DBC_Item itemRow = DBC_Item.GetById(item[0]);
			if (itemRow != null)
				items += (items.Length > 0 ? ", " : string.Empty) + itemRow.Item_Name + " x" + item[1];
		}
		SetLabel(PackObjects[pack - 1], "ItemLabel", items);
	}

	static void SetLabel(GameObject pack, string name, string text)
	{
		GameObject label = Global.GetChild(pack, name);
		if (label != null)
			Global.UISetLabelText(label.GetComponent<UILabel>(), text);
	}

	// Buy button: the platform takes the payment, then ReturnP.OnPurchaseSuccessful sends the
	// purchase of this pack (buytype 5).
	public void OnBuy()
	{
		SceneLobby sceneLobby = Global.GetLobbyScene();
		if (sceneLobby == null || CurrentPack == 0)
		{
			return;
		}

		sceneLobby.buyID = CurrentPack;
		sceneLobby.buytype = 5;
	}

	public void OnClose()
	{
		NGUITools.SetActive(gameObject, false);
	}
}
