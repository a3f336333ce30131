using System;
using System.Collections.Generic;
using UnityEngine;
using Protocol;

/// <summary>
/// Symbol inventory of the symbol tab: the number of symbols held and a scrolling list of them
/// (icon, name, count), drawn through the character list's list box. Each item's buttons equip its
/// symbol into the slot chosen in the tab, or recall it, through the server.
/// </summary>
public class USymbolInven : MonoBehaviour
{
	public UCharacterListSelectListBox SymbolInvenListBox;

	UILabel SymbolCountLabel;
	bool bInit = false;

	void Awake()
	{
		Init();
		SymbolInvenListBox.Init(OnUpdateSymbolItem);
	}

	void Start()
	{
		SymbolInvenListBox.ChangeItemPosition(0, GetArtifactList().Count);
	}

	void Update()
	{
		SymbolInvenListBox.Update();
	}

	void Init()
	{
		if(bInit)
			return;
		bInit = true;

		UILabel[] labels = GetComponentsInChildren<UILabel>(true);
		for(int i = 0; i < labels.Length; i++)
		{
			switch(labels[i].name)
			{
			case "SymbolCountLabel":
				SymbolCountLabel = labels[i];
				break;
			}
		}
	}

	public void SetInfo()
	{
		Init();
		Global.UISetLabelText(SymbolCountLabel, GetArtifactList().Count.ToString());
		// Drawn over the list's whole length again, as it may have grown or shrunk.
		SymbolInvenListBox.ChangeItemPosition(0, GetArtifactList().Count);
	}

	public static List<ArtifactData> GetArtifactList()
	{
		if(Global.PlayerInfo.ArtifactInfoData != null && Global.PlayerInfo.ArtifactInfoData.ArtifactDataList != null)
			return Global.PlayerInfo.ArtifactInfoData.ArtifactDataList;
		return new List<ArtifactData>();
	}

	// False past the end of the list, so the grid helper frees the item.
	bool OnUpdateSymbolItem(Int32 index, GameObject itemObject, bool forceUpdate)
	{
		return ShowSymbol(index, itemObject);
	}

	/// <summary>The icon, name and count of the symbol at index in a list item; false past the end or without its row.</summary>
	public static bool ShowSymbol(int index, GameObject itemObject)
	{
		List<ArtifactData> list = GetArtifactList();
		if(index < 0 || index >= list.Count)
			return false;

		DBC_Attribute_Artifact attr = DBC_Attribute_Artifact.GetById(list[index].ID);
		if(attr == null)
			return false;

		Global.UISetSprite(GetSprite(itemObject, "SymbolSprite"), attr.Icon);
		Global.UISetLabelText(GetLabel(itemObject, "SymbolNameLabel"), attr.Name);
		Global.UISetLabelText(GetLabel(itemObject, "SymbolCountLabel"), list[index].Count.ToString());
		return true;
	}

	/// <summary>The symbol of the item that holds this button; null when none does.</summary>
	public static ArtifactData CellSymbol(UCharacterListSelectListBox listBox, GameObject button)
	{
		int index = Global.GetCellIndex(listBox, button);
		List<ArtifactData> list = GetArtifactList();
		return (index >= 0 && index < list.Count) ? list[index] : null;
	}

	// An item's equip button: its symbol into the slot chosen in the tab.
	public void OnEquipSymbol(GameObject button)
	{
		ArtifactData symbol = CellSymbol(SymbolInvenListBox, button);
		SceneLobby lobby = Global.GetLobbyScene();
		if(symbol != null && lobby != null)
			GameNetSendWrapperManager.Get.SendEquipSymbol(lobby.CharacterListPanelScript.SymbolScript.SymbolEquipScript.SelectSlotNum, symbol.UID);
	}

	// An item's recall button.
	public void OnRecallSymbol(GameObject button)
	{
		ArtifactData symbol = CellSymbol(SymbolInvenListBox, button);
		if(symbol != null)
			GameNetSendWrapperManager.Get.SendSymbolRecall(symbol.UID);
	}

	public static UISprite GetSprite(GameObject parent, string name)
	{
		GameObject go = Global.GetChild(parent, name);
		return (go != null) ? go.GetComponent<UISprite>() : null;
	}

	public static UILabel GetLabel(GameObject parent, string name)
	{
		GameObject go = Global.GetChild(parent, name);
		return (go != null) ? go.GetComponent<UILabel>() : null;
	}
}
