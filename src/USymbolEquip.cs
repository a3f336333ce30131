using System.Collections.Generic;
using UnityEngine;
using Protocol;

/// <summary>
/// Equipped symbol slots of the symbol tab: each slot shows the icon and name of its symbol. A
/// click on a slot chooses it as the one a symbol is equipped into (the first until then).
/// </summary>
public class USymbolEquip : MonoBehaviour
{
	// One object a slot, in slot order (SlotNum 1 first), each with a "SymbolSprite" sprite, a
	// "SymbolNameLabel" label and an "EmptyObject" child shown when nothing is equipped.
	public List<GameObject> SlotList = new List<GameObject>();

	public int SelectSlotNum { get; private set; } = 1;

	// A slot's click, with the slot.
	public void OnSelectSlot(GameObject slot)
	{
		if(SlotList.IndexOf(slot) >= 0)
			SelectSlotNum = SlotList.IndexOf(slot) + 1;
	}

	public void SetInfo()
	{
		List<ArtifactSlotData> slots = null;
		if(Global.PlayerInfo.ArtifactInfoData != null)
			slots = Global.PlayerInfo.ArtifactInfoData.ArtifactSlotDataList;

		for(int i = 0; i < SlotList.Count; i++)
		{
			int slotNum = i + 1;
			ArtifactSlotData slot = (slots != null) ? slots.Find(d => d.SlotNum == slotNum) : null;
			DBC_Attribute_Artifact attr = (slot != null) ? DBC_Attribute_Artifact.GetById(slot.ArtifactID) : null;

			GameObject slotObject = SlotList[i];
			Global.UISetSprite(GetSprite(slotObject, "SymbolSprite"), (attr != null) ? attr.Icon : string.Empty);
			Global.UISetLabelText(GetLabel(slotObject, "SymbolNameLabel"), (attr != null) ? attr.Name : string.Empty);
			NGUITools.SetActive(Global.GetChild(slotObject, "EmptyObject"), attr == null);
		}
	}

	static UISprite GetSprite(GameObject parent, string name)
	{
		GameObject go = Global.GetChild(parent, name);
		return (go != null) ? go.GetComponent<UISprite>() : null;
	}

	static UILabel GetLabel(GameObject parent, string name)
	{
		GameObject go = Global.GetChild(parent, name);
		return (go != null) ? go.GetComponent<UILabel>() : null;
	}
}
