using System.Collections.Generic;
using System.Linq;
using PathologicalGames;
using UnityEngine;
using Xunit;

/// <summary>The game stage's jobs, from the stage's start (SceneGame) through its waves to its end.</summary>
public class GameStageTests : GameTest {
	[Fact]
	public void StartingAStageLoadsItsPoolsAndSoundsAndSetsRoomsCameraAndWaves() {
		StartStage(1001);

		SpawnPool actors = GamePoolManager.Get.GameActorPool;
		Assert.True(actors.prefabs.ContainsKey("Ghost_Bat") && actors.prefabs.ContainsKey("Ghost_Zombie"));
		Assert.True(GameObject.Find("GameSound(Clone)").GetComponent<SpawnPool>().prefabs.ContainsKey("Zombie_Death"));
		MoveCamera camera = Camera.main.GetComponent<MoveCamera>();
		Assert.Equal(new Vector3(-1, 0, 5), camera.FirstPosition);
		Assert.Equal(new Vector3(11, 0, 5), camera.LastPosition);
		// Five entries in the wave, and the counter shows the same number.
		Assert.Equal(5, Wave.GetTotalSpawnCount());
		Assert.Equal("5", Label(UI, "Count"));
		Assert.DoesNotContain("Exception", Log.ToString());
	}

	[Fact]
	public void AnEntryComesAtItsDoorWithAMarkerAndTheWaveWaitsWhileStunned() {
		StartStage(1001);
		// At 1.5 s only the first entry has come.
		RunSeconds(1.5f);

		GameActor bat = Assert.Single(Actors.GetAllActors());
		Assert.Equal(10011, bat.SpawnData.ID);
		Assert.Equal(Global.GetChild(Global.GetChild(Scene.Map, "Door01"), "SpawnPosition1").transform.position, bat.transform.position);
		Assert.NotNull(MiniMap.GetActor(bat));

		// The stun holds the wave's clock: the second entry is still missing at 2.5 s and has come
		// by 5.5 s.
		Actors.OnStun(3000);
		RunSeconds(2.5f);
		Assert.Single(Actors.GetAllActors());
		RunSeconds(3.0f);
		Assert.Equal(2, Actors.GetAllActors().Count);
	}

	[Fact]
	public void FinishedEnemiesAreCountedAndTheStageEndsWhenAllAreGone() {
		// no key won: the result follows the clear (keys open the summon first)
		Row(1001).MaxLootingCount = Row(1001).MinLootingCount = 0;
		StartStage(1001);
		RunSeconds(1.5f);
		GameActor bat = Actors.GetAllActors()[0];
		bat.OnDamage(bat.CurrentHP, bat.transform.position, true);
		// This leaves time for the death to finish before the actor is removed.
		RunSeconds(1.1f);

		Assert.DoesNotContain(bat, Actors.GetAllActors());
		Assert.Null(MiniMap.GetActor(bat));
		Assert.Equal("4", Label(UI, "Count"));

		// Enough time for the other four entries to be done.
		RunSeconds(22);
		Assert.True(GameClearManager.Get.bGameSuccess);
		Assert.True(Scene.Result_Panel.activeSelf);
		Assert.True(Global.GetChild(Scene.Result_Panel, "Clear").activeSelf);
	}

	[Fact]
	public void DoorsOpenCloseAndKnockAndTheCameraGoesToADoor() {
		StartStage(1001);
		RoomActor door = Rooms.GetRoomInfo(2).GetComponent<RoomActor>();

		Rooms.OpenDoor(2);
		Assert.True(Rooms.IsOpened(2));
		Rooms.CloseDoor(2);
		Assert.False(door.GetAnim().GetBool("Open"));
		Assert.Equal(eState.CLOSE, door.GetCurrentState());
		Rooms.KnockDoor(3, 1000);
		Assert.Equal(3, Rooms.GetNearKnockDoor(Vector3.zero));
		Assert.Equal(2, Rooms.GetNearDoor(new Vector3(4.6f, 0, 0)));
		Camera.main.transform.position = new Vector3(4.6f, 0, 0);
		// The nearest door is looked up from the camera's position.
		Assert.Equal(Rooms.GetRoomInfo(2).transform.position, Rooms.GetNearDoorPosition());

		Rooms.MoveCameraToDoor(2);
		RunSeconds(2);
		Assert.Equal(door.transform.position.x, Camera.main.transform.position.x, 3);
	}

	[Fact]
	public void TheKeyDropEntriesCarryKeysThatTheirDeathCredits() {
		// Five keys for five entries: each entry carries one.
		Row(1001).MinLootingCount = Row(1001).MaxLootingCount = 5;
		StartStage(1001);
		Assert.True(RunUntil(() => Actors.GetAllActors().Count == 5));

		Assert.All(Actors.GetAllActors(), a => Assert.True(a.IsDropKey));
		// 100 damage finishes every entry, and each death credits its key.
		Actors.OnAllActorDamage(100, false);
		RunSeconds(0.6f);
		Assert.Equal(5, Global.Result.GetKeyCount());
	}

	[Fact]
	public void AFirePillarHurtsThePlayerStandingNearIt() {
		FirePillars(1001, 3, 10, 1000, 0.5f);
		StartStage(1001);
		int hp = Global.AttributeInfo.HP;

		// No strike by 2.9 s; the first 10 is taken by 3.4 s.
		RunSeconds(2.9f);
		Assert.Equal(hp, Global.AttributeInfo.HP);
		RunSeconds(0.5f);
		Assert.Equal(hp - 10, Global.AttributeInfo.HP);
	}

	[Fact]
	public void NoFirePillarStrikesOnceTheStageHasEnded() {
		// a pillar at the player every second, 1 each: a strike is always on its way
		FirePillars(1001, 1, 1, 1000, 0.5f);
		StartStage(1001);
		// Actors is null once the stage has ended.
		Assert.True(RunUntil(() => null == Actors, 60));
		int hp = Global.AttributeInfo.HP;
		// 2.5 s covers at least two strike intervals, and still no HP is lost.
		RunSeconds(2.5f);
		Assert.Equal(hp, Global.AttributeInfo.HP);
	}

	[Fact]
	public void AMarkerWalksToItsDoorAtTheApproachSpeedAndTakesTheColourOfItsState() {
		Build(1001);
		Global.GetChild(UI, "Start").transform.position = new Vector3(0, -4, 0);
		Global.GetChild(UI, "CrossRoad").transform.position = new Vector3(0, -2, 0);
		EngineLoop.Frame(0.1f);
		Assert.True(RunUntil(() => Actors.GetAllActors().Count == 1));
		UMiniMapActor marker = MiniMap.GetActor(Actors.GetAllActors()[0]);

		// the way to door 1 is 5 long and takes the entry's 5000 ms
		RunSeconds(1);
		// -4 + 1 × 1 s = -3, still on the leg to the crossroad.
		Assert.Equal(-3, marker.transform.position.y, 3);
		RunSeconds(4.3f);
		// After 5.3 s the 5000 ms walk is over: the marker turns red on arrival and yellow 0.5 s
		// later.
		Assert.True(marker.bArrive);
		Assert.Equal(Color.red, marker.GetComponent<UISprite>().color);
		RunSeconds(0.5f);
		Assert.Equal(Color.yellow, marker.GetComponent<UISprite>().color);
	}

	[Fact]
	public void TappingAMinimapDoorTakesThePlayerWhereItShootsWhatComesInThere() {
		Play(1);
		StartStage(1003);
		// the bat of door 1, the zombie of door 2 and the bat of door 3, each shot with no pet's help
		foreach (int[] door in new[] { new[] { 1, 10031 }, new[] { 2, 10032 }, new[] { 3, 10033 } }) {
			InputLine.Run("Door" + door[0] + " OnSelectMinimapDoor");
			RunUntilDown(door[1]);
		}
		// The camera stops 1 to the right of door 3.
		Assert.Equal(Rooms.GetRoomInfo(3).transform.position.x + 1, Camera.main.transform.position.x, 3);
	}

	[Fact]
	public void AnEnemyThatGetsInHurtsThePlayerOnTheHeartsAndPutsTheStageInFury() {
		Row(1001).Fury_Time = 2000;
		StartStage(1001);

		// the player stands off the doors; the pet hits the bat of door 1 three times, 10 each
		GameActor bat = null;
		Assert.True(RunUntil(() => (bat = Enemy(10011)) != null && bat.GetCurrentState() == eState.CLOSE));
		Assert.Equal(10, bat.CurrentHP);
		// 100 - 5 for the bat that got in.
		Assert.Equal(95, Global.AttributeInfo.HP);

		// the ones on the way hurry until the stage's fury time is over, under the danger banner
		Assert.True(Actors.bFuryMode);
		Assert.True(Scene.Danger_Message.activeSelf);
		// Fury doubles the animation speed of the entries on their way.
		Assert.Equal(2, Enemy(10015).GetComponent<Animator>().speed);
		// Fury_Time is 2000 ms, so the fury is over after 2.1 s.
		RunSeconds(2.1f);
		Assert.False(Actors.bFuryMode);
		Assert.False(Scene.Danger_Message.activeSelf);
		// the next one that gets in starts it again, for the whole fury time
		Assert.True(RunUntil(() => Actors.bFuryMode));
		RunSeconds(1);
		Assert.True(Actors.bFuryMode);

		// all five get in: 5 + 10 + 5 + 10 + 5
		Assert.True(RunUntil(() => Scene.Result_Panel.activeSelf));
		Assert.Equal(65, Global.AttributeInfo.HP);
		Assert.Equal(new[] { 1f, 0.95f, 0f }, new[] { "Heart1", "Heart2", "Heart3" }.Select(h => (float)System.Math.Round(Slider(UI, h), 3)));
		// 0.65 is 65 over a maximum of 100.
		Assert.Equal(0.65f, Slider(UI, "HP"), 3);
		Assert.Equal("Portrait_Hunter1", Global.GetChild(UI, "Portrait").GetComponent<UISprite>().spriteName);
	}

	/// <summary>That character shoots the bats of doors 1 and 3 down: their special balls fill the gauge.</summary>
	PlayerActor SpecialByTwoBats(int char_id) {
		Play(char_id);
		StartStage(1001);
		Walk("MoveRight", 1);
		RunUntilDown(10011);
		Walk("MoveRight", 10 / 3f);
		RunUntilDown(10013);
		PlayerActor player = Global.PlayerActor();
		Assert.True(RunUntil(() => player.IsSpecialMode()));
		return player;
	}

	[Fact]
	public void TwoBatsBallsFillTheSpecialGaugeWhoseSkillHitsTheEnemiesInSight() {
		// the Hunter's special: 40 for every enemy in sight, the zombie of door 1 and the bat appearing at door 3
		PlayerActor player = SpecialByTwoBats(1);
		Assert.True(Global.GetChild(UI, "Full").activeSelf);
		Assert.Equal(20, Enemy(10014).CurrentHP);
		Assert.Equal(eState.DIE, Enemy(10015).GetCurrentState());
		// The special is over by 3.2 s and its gauge point is cleared.
		RunSeconds(3.2f);
		Assert.False(player.IsSpecialMode());
		Assert.False(Global.GetChild(UI, "Point1").activeSelf);
	}

	[Fact]
	public void ThePriestsSpecialStunsEveryEnemyForItsTime() {
		SpecialByTwoBats(3);
		List<GameActor> enemies = Actors.GetAllActors().FindAll(a => a.GetCurrentState() != eState.DIE);
		Assert.NotEmpty(enemies);
		Assert.All(enemies, a => Assert.Equal(eState.STUN, a.GetCurrentState()));
		// Every stun has ended by 3.1 s.
		RunSeconds(3.1f);
		Assert.All(enemies, a => Assert.NotEqual(eState.STUN, a.GetCurrentState()));
	}

	[Fact]
	public void TheBossStagesBossesComeAfterItsWavesTheirGaugeFallingAsTheyAreShotToTheClear() {
		StartStage(3001);
		Walk("MoveRight", 1);
		GameObject gauge = Global.GetChild(UI, "BossUI");

		BossActor boss = null;
		// The first boss is found once it has taken damage.
		Assert.True(RunUntil(() => (boss = Actors.Boss_Actors.Find(b => b.CurrentHP < b.MaxHP)) != null, 60));
		Assert.Equal("Boss_Werewolf_Icon", Global.GetChild(gauge, "Portait").GetComponent<UISprite>().spriteName);
		RunSeconds(2.1f);
		Assert.InRange(Slider(gauge, "HP_1"), 0, 0.99f);
		// The third gauge part stays full while the first one falls.
		Assert.Equal(1, Slider(gauge, "HP_3"));

		// the second boss's gauge starts full
		Assert.True(RunUntil(() => Actors.Boss_Actors.Exists(b => b.Attribute_Boss.ID == 2), 60));
		Assert.Equal("Boss_Vampire_Icon", Global.GetChild(gauge, "Portait").GetComponent<UISprite>().spriteName);
		Assert.Equal(1, Slider(gauge, "HP_1"));
		Assert.True(RunUntil(() => GameClearManager.Get.bGameSuccess, 60));
		Assert.Contains("Werewolf_Death", Log.ToString());
		Assert.Contains("Vampire_Death", Log.ToString());
	}

	[Fact]
	public void AWaveBossFreezesTheFieldAndThePlayerWhileItEntersCarryingItsGauge() {
		StartStage(1005);
		BossActor boss = null;
		Assert.True(RunUntil(() => (boss = Actors.Boss_Actors.Find(b => b.IsSpawInWave)) != null));
		Assert.NotEmpty(Actors.GetAllActors());
		// While the boss enters, the enemies, the player's damage and the pet are all held, until
		// 3.1 s later.
		Assert.All(Actors.GetAllActors(), a => Assert.True(a.bSkipFSM));
		Assert.True(Global.PlayerActor().imortal);
		Assert.True(GameStageManager.Get.Pet_Actor.SkipUpdate);
		Assert.Equal("GaugePos", boss.Boss_UI.transform.parent.name);
		Assert.True(Scene.Intrusion_Message.activeSelf);

		RunSeconds(3.1f);
		Assert.False(Scene.Intrusion_Message.activeSelf);
		Assert.All(Actors.GetAllActors(), a => Assert.False(a.bSkipFSM));
		Assert.False(Global.PlayerActor().imortal);
		Assert.False(GameStageManager.Get.Pet_Actor.SkipUpdate);
	}

	[Fact]
	public void AnEntryDueOnASpawnCheckComesAtThatCheck() {
		StartStage(1001, 0.25f);
		// the spawn checks fall on 0.75, 1.5, 2.25, 3.0 and 3.75 s: the 3000 ms entry is on a boundary
		EngineLoop.Run(15, 0.25f);
		Assert.Equal(new[] { 10011, 10012 }, Actors.GetAllActors().ConvertAll(a => a.SpawnData.ID));
	}

	[Fact]
	public void APercentSkillValueIsThatShareOfTheFactor() {
		StartStage(1001);
		Global.AttributeInfo.HP = 80;
		PlayerSkill skill = Global.PlayerActor().GetComponent<PlayerSkill>();
		// 50 percent of HP 80 = 40.
		Assert.Equal(40, skill.ComputeValue(Type_SkillFactor.Hp, Type_Operator.Percent, 50));
	}
}
