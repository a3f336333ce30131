using UnityEngine;

/// <summary>
/// Weapon tab of the character list: the selected character's weapon and the weapon inventory.
/// </summary>
public class UCharacterListWeapon : MonoBehaviour
{
	public UWeaponEquip WeaponEquipScript;
	public UWeaponInven WeaponInvenScript;

	public void SetInfo()
	{
		if(WeaponEquipScript != null)
			WeaponEquipScript.SetInfo();
		if(WeaponInvenScript != null)
			WeaponInvenScript.SetInfo();
	}
}
