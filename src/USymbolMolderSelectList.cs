using System;
using UnityEngine;

/// <summary>
/// List of the symbols held, to put one in the molder.
/// </summary>
public class USymbolMolderSelectList : MonoBehaviour
{
	public UCharacterListSelectListBox SymbolListBox;

	void Awake()
	{
		SymbolListBox.Init(OnUpdateSymbolItem);
	}

	void Update()
	{
		SymbolListBox.Update();
	}

	public void SetInfo()
	{
		SymbolListBox.ChangeItemPosition(0, USymbolInven.GetArtifactList().Count);
	}

	bool OnUpdateSymbolItem(Int32 index, GameObject itemObject, bool forceUpdate)
	{
		return USymbolInven.ShowSymbol(index, itemObject);
	}

	// An item's button: its symbol goes in the molder.
	public void OnSelectSymbol(GameObject button)
	{
		Protocol.ArtifactData symbol = USymbolInven.CellSymbol(SymbolListBox, button);
		SceneLobby lobby = Global.GetLobbyScene();
		if(symbol == null || lobby == null)
			return;

		lobby.SymbolMolderDlgScript.SetSymbol(symbol);
		OnClose();
	}

	public void OnClose()
	{
		NGUITools.SetActive(gameObject, false);
	}
}
