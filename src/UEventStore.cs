using UnityEngine;

/// <summary>
/// Event-store promo: shows one gift pack (1 Victoria, 2 Xiaowanzi, 3 Bailong, as ReturnP names
/// them) that SceneLobby.showEventStoreByType picked because the player lacks it.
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
