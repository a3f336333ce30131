using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Weapon recall: a button for each weapon type (the Type_Weapon rows in order) with its name and
/// how many weapons of that type no character holds and a grade below exists for. Picking one asks
/// the server to recall that type; what comes back shows in the recall result dialog.
/// </summary>
public class UWeaponRecallTypeSelect : MonoBehaviour
{
	// Type buttons, each with a "TypeNameLabel" and a "CountLabel"; a click sends OnSelectType.
	public GameObject[] TypeButtons = new GameObject[0];

	List<DBC_Type_Weapon> Types = new List<DBC_Type_Weapon>();

	void OnEnable()
	{
		SetInfo();
	}

	public void SetInfo()
	{
		Types = DBC_Type_Weapon.Select();
		for(int i = 0; i < TypeButtons.Length; i++)
		{
			NGUITools.SetActive(TypeButtons[i], i < Types.Count);
			if(i >= Types.Count)
				continue;

			int sort = Types[i].ID;
			int count = Global.PlayerInfo.WeaponDataList.FindAll(w => w.AttributeWeapon != null && w.AttributeWeapon.WeaponSort == sort && !Global.PlayerInfo.IsEquipWeapon(w)
				&& DBC_Attribute_Weapon.First(d => d.WeaponSort == sort && d.Grade < w.AttributeWeapon.Grade) != null).Count;
			Global.UISetLabelText(Global.GetChild(TypeButtons[i], "TypeNameLabel").GetComponent<UILabel>(), Types[i].Name);
			Global.UISetLabelText(Global.GetChild(TypeButtons[i], "CountLabel").GetComponent<UILabel>(), count.ToString());
		}
	}

	public void OnSelectType(GameObject button)
	{
		int index = Array.IndexOf(TypeButtons, button);
		if(index < 0 || index >= Types.Count)
			return;

		GameNetSendWrapperManager.Get.SendWeaponRecall(Types[index].ID);
		OnClose();
	}

	public void OnClose()
	{
		NGUITools.SetActive(gameObject, false);
	}
}
