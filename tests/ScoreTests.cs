using UnityEngine;
using Xunit;

public class ScoreTests {
	[Fact]
	public void BattleValueSumsTheRowsGiven() {
		Global.InitLocalDesignTable();
		DBC_Attribute_Char character = DBC_Attribute_Char.Select()[0];
		DBC_Attribute_Pet pet = DBC_Attribute_Pet.Select()[0];
		DBC_Attribute_Weapon weapon = DBC_Attribute_Weapon.Select()[0];
		UIBattleValue value = new UIBattleValue();

		Assert.Equal(character.Fighting + pet.Fighting + weapon.Fighting, value.getBattleValue(character, pet, weapon));
		Assert.Equal(pet.Fighting, value.getBattleValue(null, pet, null));
		Assert.Equal(0, value.getBattleValue(null, null, null));
	}

	[Fact]
	public void AddScoreRaisesTheNewTotal() {
		UIScore score = new UIScore();
		int seen = -1;
		UIScore.RefreshScore handler = total => seen = total;
		UIScore.ScoreEvent += handler;
		try {
			score.add_score(40);
			score.add_score(2);
			Assert.Equal(42, seen);
			Assert.Equal(42, score.TotalScore);
		} finally {
			UIScore.ScoreEvent -= handler;
		}
	}

	[Fact]
	public void OpeningSetsTheAnimatorStates() {
		EngineLoop.Reset();
		GameObject player = new GameObject("Player");
		Animator playerAnim = player.AddComponent<Animator>();
		playerAnim.speed = 0f;
		GameObject monster = new GameObject("Monster");
		Animator monsterAnim = monster.AddComponent<Animator>();
		OpennigManager opening = new GameObject("Opening").AddComponent<OpennigManager>();
		opening.PlayerObject = player;
		opening.Monster_List.Add(monster);
		opening.Monster_List.Add(new GameObject("NoAnimator"));

		opening.OpenningStart();

		Assert.Equal(8, playerAnim.GetInteger("State"));
		Assert.Equal(1f, playerAnim.speed);
		Assert.Equal(18, monsterAnim.GetInteger("State"));
		Assert.Equal(1f, monsterAnim.speed);
	}
}
