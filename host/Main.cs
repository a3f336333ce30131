// The start: does the engine's part and no more. It starts the game server's stand-in unless the
// setting GAME_SERVER_URL names a server, creates the game's first object (GameManager, which logs
// in), loads the lobby scene (or, with "game STAGE", the stage scene, played until its result
// or its card draw shows) and runs the engine stand-in's frames; scene loads go to the scenes registered here. Each
// line of standard input, "Object Method [argument]", is delivered to that object with
// SendMessage, as a button press or the phone platform's message would be. The log is the output.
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
		if (args.Length > 1 && args[0] == "game") {
			Global.PlayerInfo.CurrentStageID = int.Parse(args[1]);
			GameFrameManager.Get.ChangeFrame(eFrame.FRAME_GAME, eScene.SCENE_LOAD);
			EngineLoop.Frame(FrameTime);
			SceneGame scene = Global.GetSceneGame();
			for (int i = 0; i < 30 * 180 && !scene.Result_Panel.activeSelf && !scene.Summon_Panel.activeSelf; i++)
				EngineLoop.Frame(FrameTime);
		} else {
			LobbyScene.Build();
		}
		EngineLoop.Run(30, FrameTime);

		string line;
		while ((line = Console.ReadLine()) != null) {
			string[] words = line.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length < 2)
				continue;
			Debug.Log("> " + line);
			GameObject target = GameObject.Find(words[0]);
			if (target == null)
				Debug.LogError("No active object " + words[0]);
			else
				target.SendMessage(words[1], words.Length > 2 ? words[2] : null);
			EngineLoop.Run(30, FrameTime);
		}
	}
}
