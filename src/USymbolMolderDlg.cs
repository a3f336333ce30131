using UnityEngine;
using Protocol;

/// <summary>
/// Symbol molder: the symbol put in (icon and name, chosen from the molder's select list) and the
/// molder, which asks the server to mold one of it; the result shows in the molder result dialog.
/// </summary>
public class USymbolMolderDlg : MonoBehaviour
{
	UILabel SymbolNameLabel;
	UISprite SymbolSprite;
	ulong SymbolUID = 0;

	void Awake()
	{
		SymbolNameLabel = USymbolInven.GetLabel(gameObject, "SymbolNameLabel");
		SymbolSprite = USymbolInven.GetSprite(gameObject, "SymbolSprite");
	}

	// The symbol slot: the select list of the symbols held.
	public void OnStuffSlot()
	{
		SceneLobby lobby = Global.GetLobbyScene();
		if(lobby == null)
			return;

		NGUITools.SetActive(lobby.SymbolMolderSelectListPanel, true);
		lobby.SymbolMolderSelectListScript.SetInfo();
	}

	// The symbol chosen in the select list.
	public void SetSymbol(ArtifactData symbol)
	{
		SymbolUID = symbol.UID;
		DBC_Attribute_Artifact attr = DBC_Attribute_Artifact.GetById(symbol.ID);
		Global.UISetLabelText(SymbolNameLabel, (attr != null) ? attr.Name : string.Empty);
		Global.UISetSprite(SymbolSprite, (attr != null) ? attr.Icon : string.Empty);
	}

	// Asks the server to mold the symbol put in (none when none was chosen).
	public void OnMolder()
	{
		GameNetSendWrapperManager.Get.SendSymbolEnchant(SymbolUID);
	}

	public void OnClose()
	{
		NGUITools.SetActive(gameObject, false);
	}
}
