using UnityEngine;
using Xunit;

/// <summary>The player in the stage: walking, shooting and reloading, Zaha's charms, the countdown, continue and pause.</summary>
public class GameControlTests : GameTest {
	static float X(GameObject go) {
		return go.transform.position.x;
	}

	static GameObject Mark(string name) {
		return Global.GetChild(Camera.main.gameObject, name);
	}

	[Fact]
	public void TheMoveButtonsAndTheJoystickWalkThePlayerInItsRangeAndTheCameraFollows() {
		StartStage(1001);
		GameObject player = Global.PlayerActor().gameObject;
		GameObject right = Global.GetChild(UI, "MoveRight");
		UISprite sprite = right.GetComponentInChildren<UISprite>();
		float x = X(player), camera = X(Camera.main.gameObject);

		right.SendMessage("OnPress", true);
		RunSeconds(1);
		Assert.Equal(x + 3, X(player), 3);
		Assert.Equal(camera + 3 / Global.PlayerActor().GetMoveRate(), X(Camera.main.gameObject), 3);
		Assert.Equal("Btn_Right_Neon", sprite.spriteName);
		RunSeconds(10);
		Assert.Equal(X(Mark("PlayerEndPostion")), X(player), 3);
		Assert.Equal(Camera.main.GetComponent<MoveCamera>().LastPosition.x, X(Camera.main.gameObject), 3);
		right.SendMessage("OnPress", false);
		Assert.Equal("Btn_Right", sprite.spriteName);

		EasyJoystick joystick = Global.GetChild(UI, "Joystick").GetComponent<EasyJoystick>();
		x = X(player);
		joystick.Move(new Vector2(-1, 0));
		RunSeconds(1);
		Assert.Equal(x - 3, X(player), 3);
		joystick.MoveEnd();
		RunSeconds(1);
		Assert.Equal(x - 3, X(player), 3);
	}

	[Fact]
	public void ThePlayerShootsTheEnemyInFrontWhoseDropsFlyToTheirCounters() {
		Row(1001).MinLootingCount = Row(1001).MaxLootingCount = 5;
		Play(1);
		StartStage(1001);
		Walk("MoveRight", 1);

		// the bat of door 1 takes two shots of 10 + 10 (Short Bow); the zombie of door 2 is out of reach
		RunUntilDown(10011);
		Assert.Equal(60, Enemy(10012).CurrentHP);
		Assert.Equal(0.4f, Global.GetChild(UI, "Reload").GetComponent<UISprite>().fillAmount, 3);
		Assert.Contains("Hunter_Fire", Log.ToString());
		Assert.Contains("Bat_Death", Log.ToString());

		// its gold, special ball and key land once (the rune box stays shut); it is counted when it is gone
		RunSeconds(1.2f);
		Assert.Equal("4", Label(UI, "Count"));
		Assert.Equal(10, Global.Result.GetCurrentGold());
		Assert.Equal(1, Global.Result.GetKeyCount());
		Assert.Equal("ShopBox1", Global.GetChild(UI, "Rune").GetComponent<UISprite>().spriteName);
		Assert.Equal("10", Label(UI, "Gold"));
		GameObject gauge = Global.GetChild(UI, "SpecialGauge");
		Assert.Equal(new[] { true, true, true, false }, System.Array.ConvertAll(new[] { 1, 2, 3, 4 }, i => Global.GetChild(gauge, "Point" + i).activeSelf));
	}

	[Fact]
	public void TheFifthShotEmptiesTheMagazineAndTheGaugeRefillsOverTheReloadTime() {
		Play(1);
		StartStage(1001);
		Walk("MoveRight", 1);
		UISprite gauge = Global.GetChild(UI, "Reload").GetComponent<UISprite>();

		// two shots for the bat of door 1, then three for the zombie of door 2: the Short Bow holds five
		RunUntilDown(10011);
		Walk("MoveRight", 5 / 3f);
		Assert.DoesNotContain("Hunter_Reload", Log.ToString());
		RunUntilDown(10012);
		Assert.Equal(0, gauge.fillAmount);
		Assert.Contains("Hunter_Reload", Log.ToString());
		RunSeconds(0.6f);
		Assert.Equal(0.4f, gauge.fillAmount, 3);
		RunSeconds(1);
		Assert.Equal(1, gauge.fillAmount);
	}

	[Fact]
	public void ZahasShotsLayCharmsThatTheMonkButtonExplodes() {
		Play(8);
		StartStage(1001);
		Assert.IsType<PlayerZaha>(Global.PlayerActor());
		Walk("MoveRight", 1);

		// one shot of 8 + 12 (Charm Beads); its charm bursts for as much
		GameActor bat = null;
		Assert.True(RunUntil(() => (bat = Enemy(10011)) != null && bat.CurrentHP < 40));
		Assert.Equal(20, bat.CurrentHP);
		GameObject.Find("Monk").SendMessage("Click");
		Assert.Equal(eState.DIE, bat.GetCurrentState());
	}

	[Fact]
	public void TheCountdownHoldsPlayUntilItEnds() {
		Build(1001);
		EngineLoop.Frame(0.1f);
		UILabel label = Global.GetChild(UI, "Countdown").GetComponent<UILabel>();
		Assert.Equal(0, Time.timeScale);
		Assert.True(Global.PlayerActor().MoveSkip);
		Assert.Equal("3", label.text);
		RunSeconds(1.2f);
		Assert.Equal("2", label.text);
		RunSeconds(1.9f);
		Assert.Equal(1, Time.timeScale);
		Assert.False(Global.PlayerActor().MoveSkip);
		Assert.False(label.gameObject.activeSelf);
	}

	[Fact]
	public void AtNoHpContinueBringsAFreshPlayerAfterTheCountdownAndGivingUpShowsWhatWasWon() {
		FirePillars(1001, 1, 1000, 4500, 1);
		Play(1);
		StartStage(1001);
		Walk("MoveRight", 1);

		// a pillar at 6.5 s burns the player down
		GameObject dialog = Global.GetChild(UI, "Continue");
		Assert.True(RunUntil(() => dialog.activeSelf));
		Assert.Equal(0, Time.timeScale);

		dialog.SendMessage("Contine");
		Assert.Equal(1101, Global.PlayerActor().Attribute.ID);
		Assert.Equal(DBC_Attribute_Char.GetById(1101).MaxHP, Global.AttributeInfo.HP);
		Assert.True(Global.GetChild(UI, "Countdown").activeSelf);
		Assert.True(Global.PlayerActor().MoveSkip);
		RunSeconds(3.1f);
		Assert.Equal(1, Time.timeScale);
		Assert.False(dialog.activeSelf);
		Assert.False(Global.PlayerActor().MoveSkip);

		// the new player shoots the bat of door 1 down before the next pillar; then it gives up:
		// the field and its pillars stop and the result shows the gold won so far
		Assert.True(RunUntil(() => dialog.activeSelf));
		Assert.Equal(10, Global.Result.GetCurrentGold());
		dialog.SendMessage("EndGame");
		Assert.True(GameStageManager.Get.gameOver);
		Assert.False(Wave.IsInvoking("ReadyFirewall"));
		Assert.NotEmpty(Actors.GetAllActors());
		Assert.All(Actors.GetAllActors(), a => Assert.Equal(eState.NONE, a.GetCurrentState()));
		Assert.All(Actors.GetAllActors(), a => Assert.Null(MiniMap.GetActor(a)));
		Assert.True(RunUntil(() => Scene.Result_Panel.activeSelf, 5));
		Assert.True(Global.GetChild(Scene.Result_Panel, "Fail").activeSelf);
		Assert.Equal("10", Label(Scene.Result_Panel, "ResultGold"));
	}

	[Fact]
	public void ThePauseButtonStopsTimeUntilContinueOrExitToTheLobby() {
		StartStage(1001);
		GameObject pause = Global.GetChild(UI, "Pause");
		Scene.SendMessage("OnPause");
		Assert.True(pause.activeSelf);
		Assert.Equal(0, Time.timeScale);
		pause.SendMessage("OnContinue");
		Assert.Equal(1, Time.timeScale);
		Assert.False(pause.activeSelf);

		Host.RegisterScenes();
		Scene.SendMessage("OnPause");
		pause.SendMessage("OnExit");
		EngineLoop.Run(3, 0.1f);
		Assert.Equal(1, Time.timeScale);
		Assert.NotNull(GameObject.Find("LobbyScene"));
		Assert.Null(Global.GetSceneGame());
	}
}
