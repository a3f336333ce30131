/*
 * Sums the Fighting values of a character, pet and weapon, counts a null argument as 0, and logs
 * each value added.
 */
using UnityEngine;

public class UIBattleValue{

	public int getBattleValue(DBC_Attribute_Char chacter, DBC_Attribute_Pet pet, DBC_Attribute_Weapon weapon)
	{
		int battleValue = 0;

		if (chacter !=null ) {
			Debug.Log("chactor is not null,Fightvalue====>"+chacter.Fighting);
			battleValue+=chacter.Fighting;
		}
		if (pet!=null ) {
			Debug.Log("pet is not null,Fightvalue====>"+pet.Fighting);
			battleValue+=pet.Fighting;
		}
		if (weapon != null) {
			Debug.Log("weapon is not null,Fightvalue====>"+weapon.Fighting);
			battleValue +=weapon.Fighting;
		}

		return battleValue;
	}
}
