using System.Collections.Generic;
using UnityEngine;
using Protocol;

/// <summary>
/// Result of a weapon recall: one slot a weapon received (icon and name), the unused slots
/// hidden. It shows itself.
/// </summary>
public class UWeaponRecallResultDlg : MonoBehaviour
{
	// Result slots, each with a "WeaponSprite" sprite and a "WeaponNameLabel" label.
	public List<GameObject> ResultSlotList = new List<GameObject>();

	// Weapons given by id.
	public void ResultRecall(List<int> weaponList)
	{
		List<DBC_Attribute_Weapon> weapons = new List<DBC_Attribute_Weapon>();
		if(weaponList != null)
		{
			foreach(int id in weaponList)
				weapons.Add(DBC_Attribute_Weapon.GetById(id));
		}
		ShowResult(weapons);
	}

	// Weapons given as the server's weapon details.
	public void ResultNewRecall(List<WeaponDetail> weaponList)
	{
		List<DBC_Attribute_Weapon> weapons = new List<DBC_Attribute_Weapon>();
		if(weaponList != null)
		{
			foreach(WeaponDetail detail in weaponList)
				weapons.Add((detail != null) ? DBC_Attribute_Weapon.GetById(detail.WeaponID) : null);
		}
		ShowResult(weapons);
	}

	void ShowResult(List<DBC_Attribute_Weapon> weapons)
	{
		NGUITools.SetActive(gameObject, true);

		for(int i = 0; i < ResultSlotList.Count; i++)
		{
			GameObject slot = ResultSlotList[i];
			DBC_Attribute_Weapon attr = (i < weapons.Count) ? weapons[i] : null;
			NGUITools.SetActive(slot, attr != null);
			if(attr == null)
				continue;

			GameObject spriteObject = Global.GetChild(slot, "WeaponSprite");
			GameObject labelObject = Global.GetChild(slot, "WeaponNameLabel");
			Global.UISetSprite((spriteObject != null) ? spriteObject.GetComponent<UISprite>() : null, attr.Icon_Name);
			Global.UISetLabelText((labelObject != null) ? labelObject.GetComponent<UILabel>() : null, attr.NameKOR);
		}
	}

	public void OnClose()
	{
		NGUITools.SetActive(gameObject, false);
	}
}
