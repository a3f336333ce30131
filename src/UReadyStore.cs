using System.Collections.Generic;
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

	// A slot was picked: its item is taken into the stage or left out again (its toggle); one the
	// player holds none of stays out.
	public void OnCheck(GameObject slot)
	{
		SelectSlot = slot != null ? slot.GetComponent<UBuySlotItem>() : null;
		UIToggle toggle = slot != null ? slot.GetComponent<UIToggle>() : null;
		if (SelectSlot != null && toggle != null)
			toggle.value = !toggle.value && GetItemCount(SelectSlot.SlotIndex) > 0;
	}

	// The GameStartButton: the stage picked (Global.PlayerInfo.CurrentStageID) starts through the
	// server with the items taken (a heart spent), and loads on its reply; with none picked nothing
	// starts.
	public void OnGameStart()
	{
		int stage = Global.PlayerInfo.CurrentStageID;
		if (DBC_Attribute_Stage.GetById(stage) == null)
			return;
		List<int> items = new List<int>();
		for (int i = 0; i < SlotList.Length; i++)
		{
			UIToggle toggle = SlotList[i].GetComponent<UIToggle>();
			if (toggle != null && toggle.value)
				items.Add(SlotList[i].SlotIndex);
		}
		GameNetSendWrapperManager.Get.SendStageStart(stage, items);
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
