// The start: does the engine's part and no more. It starts the game server's stand-in unless the
// setting GAME_SERVER_URL names a server, creates the game's first object (GameManager, which logs
// in), loads the lobby scene (or, with "game STAGE", the stage scene) and runs the engine
// stand-in's frames; scene loads go to the scenes registered here. Each line of standard input is
// carried out by InputLine (a button press, a key typed, the platform's message, or "?" to look at
// the screen), then 30 frames run (none after a "?"). When input ends, a stage plays on until its
// result or its card draw shows. The log is the output.
using System;
using UnityEngine;

public static class Host {
	const float FrameTime = 1f / 30f;

	/// <summary>What Application.LoadLevel builds for the lobby's and the stage's scene.</summary>
	public static void RegisterScenes() {
		EngineLoop.RegisterScene("Lobby", () => LobbyScene.Build());
		EngineLoop.RegisterScene("Game", () => GameScene.Build());
	}

	public static void Main(string[] args) {
		if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable(GameNetSendWrapperManager.ServerUrlSetting))) {
			GameServer server = GameServer.Start();
			Environment.SetEnvironmentVariable(GameNetSendWrapperManager.ServerUrlSetting, server.Url);
			Debug.Log("Game server stand-in at " + server.Url);
		}

		RegisterScenes();
		new GameObject("GameManager").AddComponent<GameManager>();
		for (int i = 0; i < 300 && !GameManager.Get.IsLogin; i++)
			EngineLoop.Frame(FrameTime);
		bool game = args.Length > 1 && args[0] == "game";
		if (game) {
			Global.PlayerInfo.CurrentStageID = int.Parse(args[1]);
			GameFrameManager.Get.ChangeFrame(eFrame.FRAME_GAME, eScene.SCENE_LOAD);
		} else {
			LobbyScene.Build();
		}
		EngineLoop.Run(30, FrameTime);

		string line;
		while ((line = Console.ReadLine()) != null) {
			if (InputLine.Run(line))
				EngineLoop.Run(30, FrameTime);
		}
		// with no more input, a stage plays on until its result or its card draw shows
		SceneGame scene = Global.GetSceneGame();
		for (int i = 0; game && scene != null && i < 30 * 180 && !scene.Result_Panel.activeSelf && !scene.Summon_Panel.activeSelf; i++)
			EngineLoop.Frame(FrameTime);
	}
}
