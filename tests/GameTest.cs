using System;
using System.IO;
using System.Reflection;
using DesignTable.Loader;
using UnityEngine;
using Xunit;

/// <summary>
/// Base of the stage tests: the player logged in on the server stand-in, then the stage scene of a
/// stage built (GameScene) and started by its first frame. The log is kept in Log; a stage row that
/// a test changes is given back its shipped values at the end.
/// </summary>
public abstract class GameTest : ServerTest, IDisposable {
	protected readonly StringWriter Log = new StringWriter();
	protected SceneGame Scene;
	readonly TextWriter Console_Out = Console.Out;
	DBC_Attribute_Stage Changed_Row;

	protected GameTest() {
		for (int i = 0; i < 100 && !GameManager.Get.IsLogin; i++)
			EngineLoop.Frame(0.03f);
		Global.AttributeInfo = new GameAttributeInfo();
		Console.SetOut(Log);
	}

	public new void Dispose() {
		Console.SetOut(Console_Out);
		if (null != Changed_Row) {
			DBC_Attribute_Stage shipped = DesignTableLoader.Instance.GetById<DBC_Attribute_Stage>(Changed_Row.ID);
			foreach (PropertyInfo p in typeof(DBC_Attribute_Stage).GetProperties())
				p.SetValue(Changed_Row, p.GetValue(shipped));
		}
		base.Dispose();
	}

	/// <summary>The stage's design row, the one the stage reads, to change for this test.</summary>
	protected DBC_Attribute_Stage Row(int stage_id) {
		Changed_Row = DBC_Attribute_Stage.GetById(stage_id);
		return Changed_Row;
	}

	/// <summary>Fire pillars in that stage: count around the player, each time ms, damage within radius.</summary>
	protected void FirePillars(int stage_id, int count, int damage, int time, float radius) {
		DBC_Attribute_Stage stage = Row(stage_id);
		stage.Firewall = true;
		stage.Firewall_Count = count;
		stage.Firewall_Damage = damage;
		stage.Firewall_Time = time;
		stage.Firewall_Radius = radius;
	}

	/// <summary>The scene of that stage, not started yet.</summary>
	protected SceneGame Build(int stage_id) {
		Global.PlayerInfo.CurrentStageID = stage_id;
		Scene = GameScene.Build();
		return Scene;
	}

	/// <summary>The scene of that stage, started by its first frame of dt seconds, its countdown (game time stopped) run out.</summary>
	protected SceneGame StartStage(int stage_id, float dt = 0.1f) {
		Build(stage_id);
		EngineLoop.Frame(dt);
		for (int i = 0; i < 100 && Time.timeScale == 0; i++)
			EngineLoop.Frame(dt);
		return Scene;
	}

	protected static void RunSeconds(float seconds) {
		EngineLoop.Run((int)Math.Round(seconds / 0.1f), 0.1f);
	}

	/// <summary>Frames of 0.1 s until done holds (at most that many seconds of them); whether it came.</summary>
	protected static bool RunUntil(Func<bool> done, float seconds = 30) {
		for (int i = 0; i < seconds * 10 && !done(); i++)
			EngineLoop.Frame(0.1f);
		return done();
	}

	/// <summary>Holds the move button ("MoveLeft", "MoveRight") down for that long: 3 units a second.</summary>
	protected static void Walk(string button, float seconds) {
		GameObject.Find(button).SendMessage("OnPress", true);
		RunSeconds(seconds);
		GameObject.Find(button).SendMessage("OnPress", false);
	}

	/// <summary>The player plays that character (owned, no weapon of its own) and takes no pet.</summary>
	protected static void Play(int char_id) {
		Global.PlayerInfo.CharInfoData.CharDataList[char_id] = new Protocol.CharacterData { ID = char_id };
		Global.PlayerInfo.CharInfoData.EquipCharacterID = char_id;
		Global.PlayerInfo.RefreshChar();
		Global.PlayerInfo.PetInfoData.EquipPetID = 0;
	}

	/// <summary>The enemy of that spawn entry while it is on the field, else null.</summary>
	protected static GameActor Enemy(int spawn_id) {
		return Actors.GetAllActors().Find(a => a.SpawnData.ID == spawn_id);
	}

	/// <summary>Runs until the enemy of that spawn entry is shot down (its state DIE).</summary>
	protected static GameActor RunUntilDown(int spawn_id, float seconds = 30) {
		GameActor enemy = null;
		Assert.True(RunUntil(() => (enemy = Enemy(spawn_id)) != null && enemy.GetCurrentState() == eState.DIE, seconds));
		return enemy;
	}

	protected static GameWaveManager Wave { get { return GameStageManager.Get.WaveMng; } }
	protected static GameActorManager Actors { get { return GameStageManager.Get.WaveMng.actorMng; } }
	protected static RoomManager Rooms { get { return GameStageManager.Get.RoomMng; } }
	protected static GameObject UI { get { return GameObject.Find("UIGameRoot"); } }
	protected static UMiniMap MiniMap { get { return UI.GetComponentInChildren<UMiniMap>(true); } }

	protected static string Label(GameObject parent, string name) {
		return Global.GetChild(parent, name).GetComponent<UILabel>().text;
	}

	protected static float Slider(GameObject parent, string name) {
		return Global.GetChild(parent, name).GetComponent<UISlider>().value;
	}
}
