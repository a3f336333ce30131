using UnityEngine;

/// <summary>
/// Symbol tab of the character list: the equipped slots and the symbol inventory.
/// </summary>
public class UCharacterListSymbol : MonoBehaviour
{
	public USymbolEquip SymbolEquipScript;
	public USymbolInven SymbolInvenScript;

	public void SetInfo()
	{
		if(SymbolEquipScript != null)
			SymbolEquipScript.SetInfo();
		if(SymbolInvenScript != null)
			SymbolInvenScript.SetInfo();
	}
}
