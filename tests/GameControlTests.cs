using UnityEngine;
using Xunit;

/// <summary>The stage's controls: walking, Zaha's charms, the reload gauge and the countdown, pickups, continue and pause.</summary>
public class GameControlTests : GameTest {
	static float X(GameObject go) {
		return go.transform.position.x;
	}

	static GameObject Mark(string name) {
		return Global.GetChild(Camera.main.gameObject, name);
	}

	static int State() {
		return Global.PlayerActor().GetAnim().GetInteger("State");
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
		Assert.Equal((int)PlayerActor.State.MOVE, State());
		RunSeconds(10);
		Assert.Equal(X(Mark("PlayerEndPostion")), X(player), 3);
		Assert.Equal(Camera.main.GetComponent<MoveCamera>().LastPosition.x, X(Camera.main.gameObject), 3);
		right.SendMessage("OnPress", false);
		Assert.Equal((int)PlayerActor.State.STAND, State());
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
	public void TheMonkButtonExplodesZahasCharmsOnTheEnemiesTheyMark() {
		StartStage(1001);
		Assert.True(RunUntil(() => Actors.GetAllActors().Count == 2));
		GameActor charmed = Actors.GetAllActors()[0], other = Actors.GetAllActors()[1];
		PlayerZaha zaha = Global.PlayerActor().gameObject.AddComponent<PlayerZaha>();
		zaha.Charm_Damage_Rate = 0.5f / zaha.GetSkillBaseDamage();
		zaha.AddCharm(charmed.gameObject);

		UMonkButton button = Child(UI, "Monk").AddComponent<UMonkButton>();
		button.Click();
		Assert.Equal(other.CurrentHP - 0.5f, charmed.CurrentHP, 3);
		button.Click();
		Assert.Equal(other.CurrentHP - 0.5f, charmed.CurrentHP, 3);
	}

	[Fact]
	public void TheReloadGaugeFillsOverTheReloadTimeAndTheCountdownHoldsPlayUntilItEnds() {
		Build(1001);
		GameObject count = Child(UI, "Count");
		UILabel label = count.AddComponent<UILabel>();
		count.AddComponent<UCountUI>();
		EngineLoop.Frame(0.1f);
		Assert.Equal(0, Time.timeScale);
		Assert.True(Global.PlayerActor().MoveSkip);
		Assert.Equal("3", label.text);
		RunSeconds(1.2f);
		Assert.Equal("2", label.text);
		RunSeconds(1.9f);
		Assert.Equal(1, Time.timeScale);
		Assert.False(Global.PlayerActor().MoveSkip);
		Assert.False(count.activeSelf);

		UISprite gauge = Global.GetChild(UI, "Reload").GetComponent<UISprite>();
		gauge.GetComponent<UReload>().OnReload(1);
		Assert.Equal(0, gauge.fillAmount);
		RunSeconds(0.5f);
		Assert.Equal(0.5f, gauge.fillAmount, 3);
		RunSeconds(0.5f);
		Assert.Equal(1, gauge.fillAmount, 3);
	}

	static GameObject Pickup(int item_id) {
		GameObject pickup = new GameObject("Pickup" + item_id);
		pickup.transform.position = new Vector3(5, 0, 0);
		pickup.AddComponent<UGoldGetEffect>().Init(DBC_Attribute_IngameItem.GetById(item_id));
		return pickup;
	}

	[Fact]
	public void APickupFliesToItsCounterAndCreditsOnce() {
		StartStage(1001);
		GameObject gold = Pickup(1);
		Pickup(5);
		RunSeconds(0.3f);
		Assert.Equal(0, Global.Result.GetCurrentGold());
		RunSeconds(0.3f);
		Assert.Equal(X(Global.GetChild(UI, "Gold")), X(gold), 3);
		Assert.False(gold.activeSelf);
		RunSeconds(2);
		Assert.Equal(DBC_Attribute_IngameItem.GetById(1).Get_Value, Global.Result.GetCurrentGold());
		Assert.Equal(1, Global.Result.GetKeyCount());

		// a rune without the rune box to land on
		Object.Destroy(Global.GetChild(UI, "Rune"));
		EngineLoop.Frame(0.1f);
		Pickup(4);
		RunSeconds(2);
		Assert.Equal(DBC_Attribute_IngameItem.GetById(4).Get_Value, Global.Result.GetCurrentScore());
	}

	[Fact]
	public void ContinueBringsAFreshPlayerAndGivingUpShowsTheFailedResult() {
		StartStage(1001);
		PlayerActor dead = Global.PlayerActor();
		dead.OnDamage(10000);
		UContinue dialog = Global.GetChild(UI, "Continue").GetComponent<UContinue>();
		dialog.gameObject.SetActive(true);
		Time.timeScale = 0;

		dialog.Contine();
		EngineLoop.Frame(0.1f);
		Assert.NotSame(dead, Global.PlayerActor());
		Assert.Equal(1101, Global.PlayerActor().Attribute.ID);
		Assert.Equal(Global.AttributeInfo.MaxHP, Global.AttributeInfo.HP);
		Assert.Equal(DBC_Attribute_Char.GetById(1101).MaxHP, Global.AttributeInfo.MaxHP);
		Assert.False(Global.PlayerActor().MoveSkip);
		Assert.Equal(1, Time.timeScale);
		Assert.False(dialog.gameObject.activeSelf);

		dialog.EndGame();
		Assert.True(GameStageManager.Get.gameOver);
		RunSeconds(1.9f);
		Assert.False(Scene.Result_Panel.activeSelf);
		RunSeconds(0.2f);
		Assert.True(Scene.Result_Panel.activeSelf);
		Assert.True(Global.GetChild(Scene.Result_Panel, "Fail").activeSelf);
	}

	[Fact]
	public void ThePauseDialogResumesPlayOrGoesBackToTheLobby() {
		StartStage(1001);
		UPauseDlg pause = Global.GetChild(UI, "Pause").GetComponent<UPauseDlg>();
		pause.gameObject.SetActive(true);
		Time.timeScale = 0;
		pause.OnContinue();
		Assert.Equal(1, Time.timeScale);
		Assert.False(pause.gameObject.activeSelf);

		Host.RegisterScenes();
		pause.gameObject.SetActive(true);
		Time.timeScale = 0;
		pause.OnExit();
		EngineLoop.Run(3, 0.1f);
		Assert.Equal(1, Time.timeScale);
		Assert.NotNull(GameObject.Find("LobbyScene"));
		Assert.Null(Global.GetSceneGame());
	}
}
