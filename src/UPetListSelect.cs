using System;

/// <summary>
/// Pet selection screen: a scrolling list of all pets (owned or not), filled item by item through
/// OnUpdatePetListSelect. The list box is the character list's, which knows nothing of its items.
/// </summary>
public class UPetListSelect : UnityEngine.MonoBehaviour
{
	// Pet Info List Box
	public UCharacterListSelectListBox PetListSelectListBoxInfo;

	void Awake()
	{
		PetListSelectListBoxInfo.Init(OnUpdatePetListSelect);
	}

	void Start()
	{
		PetListSelectListBoxInfo.ChangeItemPosition(0, Global.PlayerInfo.PetDataList.Count);
	}

	/// <summary>
	/// Returning false makes the grid helper free the item, past the end of the pet list.
	/// </summary>
	bool OnUpdatePetListSelect(Int32 index, UnityEngine.GameObject itemObject, bool forceUpdate)
	{
		if (index < 0 || index >= Global.PlayerInfo.PetDataList.Count)
			return false;

		ClientPetData petData = Global.PlayerInfo.PetDataList[index];
		if (petData == null)
			return false;

		var comp = itemObject.GetComponent<UPetListSelectItem>();
		if (comp == null)
			return false;

		comp.ChangeInfo(petData, forceUpdate);
		return true;
	}

	void Update()
	{
		PetListSelectListBoxInfo.Update();
	}
}
