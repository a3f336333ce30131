using UnityEngine;

/// <summary>
/// Character list panel with four tabs: characters, pets, symbols and weapons. The tab buttons
/// call SceneLobby.On*ListOpen, which checks the unlock gates and then OnChangeTab.
/// </summary>
public class UCharacterList : MonoBehaviour
{
	// Tab buttons, each with a "bg" (unselected) and a "check" (selected) child.
	public GameObject CharacterToggle;
	public GameObject PetToggle;
	public GameObject SymbolToggle;
	public GameObject WeaponToggle;

	// Sub-panels, one a tab.
	public UCharacterListSelect CharacterListSelectScript;
	public UPetListSelect PetListSelectScript;
	public UCharacterListSymbol SymbolScript;
	public UCharacterListWeapon WeaponScript;

	public UIButton CloseButton;

	eCharacterListSelectTab SelectTab = eCharacterListSelectTab.SELECT_CHARACTER;

	/// <summary>
	/// Shows one sub-panel, marks its tab and fills the symbol or weapon panel from the player data.
	/// </summary>
	public void OnChangeTab(eCharacterListSelectTab tab)
	{
		SelectTab = tab;

		SetToggle(CharacterToggle, tab == eCharacterListSelectTab.SELECT_CHARACTER);
		SetToggle(PetToggle, tab == eCharacterListSelectTab.SELECT_PET);
		SetToggle(SymbolToggle, tab == eCharacterListSelectTab.SELECT_SYMBOL);
		SetToggle(WeaponToggle, tab == eCharacterListSelectTab.SELECT_WEAPON);

		if(CharacterListSelectScript != null)
			NGUITools.SetActive(CharacterListSelectScript.gameObject, tab == eCharacterListSelectTab.SELECT_CHARACTER);
		if(PetListSelectScript != null)
			NGUITools.SetActive(PetListSelectScript.gameObject, tab == eCharacterListSelectTab.SELECT_PET);
		if(SymbolScript != null)
			NGUITools.SetActive(SymbolScript.gameObject, tab == eCharacterListSelectTab.SELECT_SYMBOL);
		if(WeaponScript != null)
			NGUITools.SetActive(WeaponScript.gameObject, tab == eCharacterListSelectTab.SELECT_WEAPON);

		switch(tab)
		{
		case eCharacterListSelectTab.SELECT_SYMBOL:
			if(SymbolScript != null)
				SymbolScript.SetInfo();
			break;
		case eCharacterListSelectTab.SELECT_WEAPON:
			if(WeaponScript != null)
				WeaponScript.SetInfo();
			break;
		}

		SetTutorialButtonCheck();
		// The weapon list opened is the weapon tutorial's weapon-button step.
		if(tab == eCharacterListSelectTab.SELECT_WEAPON)
			GameWeaponTutorial.Touch(eWeaponTutorialState.WEAPON_BUTTON);
	}

	void SetToggle(GameObject toggle, bool selected)
	{
		NGUITools.SetActive(Global.FindChild(toggle, "bg"), !selected);
		NGUITools.SetActive(Global.FindChild(toggle, "check"), selected);
	}

	// The panel cannot be closed while the weapon tutorial runs.
	public void SetTutorialButtonCheck()
	{
		GameWeaponTutorial tutorial = GameWeaponTutorial.Get;
		bool isTutorial = (tutorial != null && tutorial.IsTutorial());

		if(CloseButton != null)
			CloseButton.enabled = !isTutorial;
	}

	public void OnClose()
	{
		NGUITools.SetActive(gameObject, false);
	}
}
