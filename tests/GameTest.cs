using System;
using System.IO;
using System.Reflection;
using DesignTable.Loader;
using UnityEngine;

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

	/// <summary>The scene of that stage, not started yet.</summary>
	protected SceneGame Build(int stage_id) {
		Global.PlayerInfo.CurrentStageID = stage_id;
		Scene = GameScene.Build();
		return Scene;
	}

	/// <summary>The scene of that stage, started by its first frame of dt seconds.</summary>
	protected SceneGame StartStage(int stage_id, float dt = 0.1f) {
		Build(stage_id);
		EngineLoop.Frame(dt);
		return Scene;
	}

	protected static void RunSeconds(float seconds) {
		EngineLoop.Run((int)Math.Round(seconds / 0.1f), 0.1f);
	}

	/// <summary>Frames of 0.1 s until done holds (at most 30 s of them); whether it came.</summary>
	protected static bool RunUntil(Func<bool> done) {
		for (int i = 0; i < 300 && !done(); i++)
			EngineLoop.Frame(0.1f);
		return done();
	}

	protected static GameWaveManager Wave { get { return GameStageManager.Get.WaveMng; } }
	protected static GameActorManager Actors { get { return GameStageManager.Get.WaveMng.actorMng; } }
	protected static RoomManager Rooms { get { return GameStageManager.Get.RoomMng; } }
	protected static GameObject UI { get { return GameObject.Find("UIGameRoot"); } }
	protected static UMiniMap MiniMap { get { return UI.GetComponentInChildren<UMiniMap>(true); } }

	protected static GameObject Child(GameObject parent, string name) {
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}
}
