using System.Collections.Generic;
using PathologicalGames;
using UnityEngine;
using Xunit;

/// <summary>The game stage's jobs, from the stage's start (SceneGame) through its waves to its end.</summary>
public class GameStageTests : GameTest {
	static float Slider(GameObject parent, string name) {
		return Global.GetChild(parent, name).GetComponent<UISlider>().value;
	}

	static string Label(GameObject parent, string name) {
		return Global.GetChild(parent, name).GetComponent<UILabel>().text;
	}

	[Fact]
	public void StartingAStageLoadsItsPoolsAndSoundsAndSetsRoomsCameraAndWaves() {
		StartStage(1001);

		SpawnPool actors = GamePoolManager.Get.GameActorPool;
		Assert.True(actors.prefabs.ContainsKey("Ghost_Bat") && actors.prefabs.ContainsKey("Ghost_Zombie"));
		Assert.True(GameObject.Find("GameSound(Clone)").GetComponent<SpawnPool>().prefabs.ContainsKey("Zombie_Death"));
		MoveCamera camera = Camera.main.GetComponent<MoveCamera>();
		Assert.Equal(new Vector3(-1, 0, 5), camera.FirstPosition);
		Assert.Equal(new Vector3(11, 0, 5), camera.LastPosition);
		Assert.Equal(5, Wave.GetTotalSpawnCount());
		Assert.Equal("5", Label(UI, "Count"));
		Assert.DoesNotContain("Exception", Log.ToString());
	}

	[Fact]
	public void AnEntryComesAtItsDoorWithAMarkerAndTheWaveWaitsWhileStunned() {
		StartStage(1001);
		RunSeconds(1.5f);

		GameActor bat = Assert.Single(Actors.GetAllActors());
		Assert.Equal(10011, bat.SpawnData.ID);
		Assert.Equal(Global.GetChild(Global.GetChild(Scene.Map, "Door01"), "SpawnPosition1").transform.position, bat.transform.position);
		Assert.NotNull(MiniMap.GetActor(bat));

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
		bat.OnDamage(1, bat.transform.position, true);
		RunSeconds(1.1f);

		Assert.DoesNotContain(bat, Actors.GetAllActors());
		Assert.Null(MiniMap.GetActor(bat));
		Assert.Equal("4", Label(UI, "Count"));

		RunSeconds(22);
		Assert.True(GameClearManager.Get.bGameSuccess);
		Assert.True(Scene.Result_Panel.activeSelf);
		Assert.True(Global.GetChild(Scene.Result_Panel, "Clear").activeSelf);
	}

	[Fact]
	public void TheBossComesWithItsGaugeAndDamageEmptiesItsSegments() {
		StartStage(1005);
		Wave.BossSpawn();

		BossActor boss = Assert.Single(Actors.Boss_Actors);
		GameObject gauge = boss.Boss_UI.gameObject;
		Assert.Equal("BossUI", gauge.name);
		Assert.Equal("Boss_Werewolf_Icon", Global.GetChild(gauge, "Portait").GetComponent<UISprite>().spriteName);

		boss.OnDamage(boss.MaxHP / 2, boss.transform.position, true);
		RunSeconds(2.1f);
		Assert.Equal(new[] { 0f, 0.5f, 1f }, new[] { Slider(gauge, "HP_1"), Slider(gauge, "HP_2"), Slider(gauge, "HP_3") });
	}

	[Fact]
	public void FuryModeSpeedsNewEnemiesAndEndsAfterTheStagesFuryTime() {
		Row(1001).Fury_Time = 3000;
		StartStage(1001);
		Actors.OnFuryMode();
		RunSeconds(1.5f);

		Assert.Equal(2, Actors.GetAllActors()[0].GetComponent<Animator>().speed);
		Assert.True(Actors.bFuryMode);
		RunSeconds(1.6f);
		Assert.False(Actors.bFuryMode);
	}

	[Fact]
	public void StunSlowStopAndDamageReachEveryEnemy() {
		StartStage(1001);
		Assert.True(RunUntil(() => Actors.GetAllActors().Count == 2));
		List<GameActor> enemies = Actors.GetAllActors();

		Actors.OnSlow(2000);
		EngineLoop.Frame(0.1f);
		Assert.All(enemies, a => Assert.Equal(0.5f, a.GetComponent<Animator>().speed));
		Actors.OnStop(500);
		Assert.All(enemies, a => Assert.True(a.bStopAni));
		Actors.OnStun(1000);
		Assert.All(enemies, a => Assert.Equal(eState.STUN, a.GetCurrentState()));
		Actors.OnAllActorDamage(0.25f, false);
		Assert.All(enemies, a => Assert.Equal(0.75f, a.CurrentHP));
	}

	[Fact]
	public void DirectBuffAndDebuffSkillsTakeEffect() {
		StartStage(1001);
		Assert.True(RunUntil(() => Actors.GetAllActors().Exists(a => a.IsRender())));
		GameActor shown = Actors.GetAllActors().Find(a => a.IsRender());
		GameActor hidden = Actors.GetAllActors().Find(a => !a.IsRender());
		PlayerActor player = Global.PlayerActor();
		PlayerSkill skill = player.GetComponent<PlayerSkill>();

		skill.OnSkill(1, shown.transform.position);
		Assert.Equal(eState.DIE, shown.GetCurrentState());
		Assert.Equal(1, hidden.CurrentHP);
		skill.OnSkill(2, player.transform.position);
		Assert.Equal(5, skill.buff_info.GetBuffValue(Type_SkillFactor.Magnet));
		skill.OnSkill(4, player.transform.position);
		Assert.Equal(-player.GetSkillBaseDamage() / 2.0f, skill.Debuff.GetDebuffValue(Type_SkillFactor.Attack));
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

		Rooms.MoveCameraToDoor(2);
		RunSeconds(2);
		Assert.Equal(door.transform.position.x, Camera.main.transform.position.x, 3);
	}

	[Fact]
	public void TheKeyDropEntriesCarryKeysThatTheirDeathCredits() {
		DBC_Attribute_Stage stage = DBC_Attribute_Stage.GetById(1001);
		StartStage(1001);
		Assert.True(RunUntil(() => Actors.GetAllActors().Count == 5));

		int carriers = Actors.GetAllActors().FindAll(a => a.IsDropKey).Count;
		Assert.InRange(carriers, stage.MinLootingCount, stage.MaxLootingCount);
		Actors.OnAllActorDamage(1, false);
		Assert.Equal(carriers, Global.Result.GetKeyCount());
	}

	[Fact]
	public void AFirePillarHurtsThePlayerStandingNearIt() {
		DBC_Attribute_Stage stage = Row(1001);
		stage.Firewall = true;
		stage.Firewall_Count = 3;
		stage.Firewall_Damage = 10;
		stage.Firewall_Time = 1000;
		stage.Firewall_Radius = 0.5f;
		StartStage(1001);
		int hp = Global.AttributeInfo.HP;

		RunSeconds(2.9f);
		Assert.Equal(hp, Global.AttributeInfo.HP);
		RunSeconds(0.5f);
		Assert.Equal(hp - 10, Global.AttributeInfo.HP);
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
		Assert.Equal(-3, marker.transform.position.y, 3);
		RunSeconds(4.3f);
		Assert.True(marker.bArrive);
		Assert.Equal(Color.red, marker.GetComponent<UISprite>().color);
		RunSeconds(0.5f);
		Assert.Equal(Color.yellow, marker.GetComponent<UISprite>().color);
	}

	[Fact]
	public void TappingAMinimapDoorTakesThePlayerThere() {
		StartStage(1001);
		GameObject door = Global.GetChild(MiniMap.gameObject, "Door3");
		door.AddComponent<UMinimapDoor>().DoorIndex = 3;

		door.SendMessage("OnSelectMinimapDoor");
		RunSeconds(3.5f);
		Assert.Equal(Rooms.GetRoomInfo(3).transform.position.x + 1, Camera.main.transform.position.x, 3);
	}

	[Fact]
	public void HeartsAndTheCharacterPointShowHpGoldAndScore() {
		Build(1001);
		GameObject hearts = Child(UI, "Hearts");
		hearts.AddComponent<UHeart>();
		for (int i = 1; i <= 3; i++) {
			GameObject heart = Child(hearts, "Heart" + i);
			heart.AddComponent<UISlider>();
			heart.AddComponent<UGaugeDirect>();
		}
		GameObject point = Child(UI, "CharacterPoint");
		UCharacterPoint points = point.AddComponent<UCharacterPoint>();
		for (int i = 0; i < Global.PARTY_PLAYER_MAX; i++)
			points.Portrait_List[i] = Child(point, i == 0 ? "Portrait" : "Portrait" + i);
		foreach (GameObject portrait in points.Portrait_List)
			portrait.AddComponent<UISprite>();
		GameObject hp = Child(point, "HP");
		hp.AddComponent<UISlider>();
		hp.AddComponent<UGaugeDirect>();
		foreach (string name in new[] { "Gold", "Score" }) {
			GameObject label = Child(point, name);
			label.AddComponent<UILabel>();
			label.AddComponent<UTextDirect>();
		}
		EngineLoop.Frame(0.1f);

		Global.PlayerActor().OnDamage(Global.AttributeInfo.MaxHP / 2);
		Global.Result.GoldItemPlus(1);
		Global.Result.ScoreItemPlus(2);
		RunSeconds(2.1f);
		Assert.Equal(new[] { 1f, 0.5f, 0f }, new[] { Slider(hearts, "Heart1"), (float)System.Math.Round(Slider(hearts, "Heart2"), 3), Slider(hearts, "Heart3") });
		Assert.Equal(0.5f, Slider(point, "HP"));
		Assert.Equal(Global.PlayerActor().Attribute.Icon + "2", points.Portrait_List[0].GetComponent<UISprite>().spriteName);
		Assert.Equal("10", Label(point, "Gold"));
		Assert.Equal("100", Label(point, "Score"));
	}

	[Fact]
	public void SlipsMendedThisWeekStayMended() {
		DBC_Attribute_Stage stage = Row(1001);
		stage.MinLootingCount = 5;
		stage.MaxLootingCount = 5;
		StartStage(1001, 0.25f);
		Assert.Equal("MiniMap", MiniMap.name);

		// the spawn checks fall on 0.75, 1.5, 2.25, 3.0 and 3.75 s: the 3000 ms entry is on a boundary
		EngineLoop.Run(15, 0.25f);
		List<GameActor> enemies = Actors.GetAllActors();
		Assert.Equal(new[] { 10011, 10012 }, enemies.ConvertAll(a => a.SpawnData.ID));
		Assert.True(enemies[0].IsDropKey);

		Camera.main.transform.position = new Vector3(4.6f, 0, 0);
		Assert.Equal(Rooms.GetRoomInfo(2).transform.position, Rooms.GetNearDoorPosition());

		Global.AttributeInfo.HP = 80;
		PlayerSkill skill = Global.PlayerActor().GetComponent<PlayerSkill>();
		Assert.Equal(40, skill.ComputeValue(Type_SkillFactor.Hp, Type_Operator.Percent, 50));
	}
}
