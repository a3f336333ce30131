using UnityEngine;

/// <summary>
/// List of weapons to use as enchant material. During the weapon tutorial it cannot be closed and
/// points at the material to pick.
/// </summary>
public class UWeaponEnchantSelectList : MonoBehaviour
{
	public UIButton CloseButton;
	public GameObject Tutorial_Stuff;

	public void SetTutorialButtonCheck()
	{
		GameWeaponTutorial tutorial = GameWeaponTutorial.Get;
		bool isTutorial = (tutorial != null && tutorial.IsTutorial());

		if(CloseButton != null)
			CloseButton.enabled = !isTutorial;

		NGUITools.SetActive(Tutorial_Stuff, isTutorial && tutorial.TutorialState == eWeaponTutorialState.WEAPON_STUFF_SELECT);
	}

	public void OnClose()
	{
		NGUITools.SetActive(gameObject, false);
	}
}
