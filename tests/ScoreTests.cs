using UnityEngine;
using Xunit;

public class ScoreTests {
	[Fact]
	public void BattleValueSumsTheRowsGiven() {
		// The design tables must be loaded before any Select.
		Global.InitLocalDesignTable();
		DBC_Attribute_Char character = DBC_Attribute_Char.Select()[0];
		DBC_Attribute_Pet pet = DBC_Attribute_Pet.Select()[0];
		DBC_Attribute_Weapon weapon = DBC_Attribute_Weapon.Select()[0];
		UIBattleValue value = new UIBattleValue();

		// The value is the sum of the rows' Fighting. A null row adds 0, and all null gives 0.
		Assert.Equal(character.Fighting + pet.Fighting + weapon.Fighting, value.getBattleValue(character, pet, weapon));
		Assert.Equal(pet.Fighting, value.getBattleValue(null, pet, null));
		Assert.Equal(0, value.getBattleValue(null, null, null));
	}
}
