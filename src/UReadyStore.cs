using UnityEngine;

/// <summary>
/// Pre-stage ("ready") store: the consumable slots (UBuySlotItem children, SlotIndex 1-6) with
/// their owned counts. SceneLobby.ServerBuyStoreItem redraws it after a purchase.
/// </summary>
public class UReadyStore : MonoBehaviour
{
	UBuySlotItem[] SlotList = new UBuySlotItem[0];

	// The slot last picked with OnCheck.
	public UBuySlotItem SelectSlot { get; protected set; }

	void Awake()
	{
		Init();
	}

	void Init()
	{
		// Inactive slots too; each slot reports its pick back here.
		SlotList = GetComponentsInChildren<UBuySlotItem>(true);
		for (int i = 0; i < SlotList.Length; i++)
		{
			SlotList[i].SetOwner(this);
		}
	}

	// Redraws every slot with its store row and the player's current count.
	public void SetInfo()
	{
		for (int i = 0; i < SlotList.Length; i++)
		{
			int slotIndex = SlotList[i].SlotIndex;
			SlotList[i].SetInfo(DBC_Attribute_StoreItem.GetById(slotIndex), GetItemCount(slotIndex));
		}
	}

	// A slot was picked: only its toggle stays on.
	public void OnCheck(GameObject slot)
	{
		SelectSlot = slot != null ? slot.GetComponent<UBuySlotItem>() : null;
		for (int i = 0; i < SlotList.Length; i++)
		{
			UIToggle toggle = SlotList[i].GetComponent<UIToggle>();
			if (toggle != null)
				toggle.value = (SlotList[i].gameObject == slot);
		}
	}

	// The GameStartButton: the stage picked (Global.PlayerInfo.CurrentStageID) loads.
	public void OnGameStart()
	{
		GameFrameManager.Get.ChangeFrame(eFrame.FRAME_GAME, eScene.SCENE_LOAD);
	}

	// The owned count a slot shows, as UBuySlotItem picks it by SlotIndex.
	int GetItemCount(int slotIndex)
	{
		Protocol.UserInfo user = Global.PlayerInfo.UserInfoData;
		switch (slotIndex)
		{
		case 1: return user.ItemCount_CallFriend;
		case 2: return user.ItemCount_HP;
		case 3: return user.ItemCount_FenceUp;
		case 4: return user.ItemCount_Special;
		case 5: return user.ItemCount_Magnetic;
		case 6: return user.ItemCount_Atk;
		}
		return 0;
	}
}
