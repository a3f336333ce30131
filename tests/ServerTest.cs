using System;
using UnityEngine;

/// <summary>Base of the tests that talk to the server stand-in: a fresh scene and server, and the player logged in.</summary>
public abstract class ServerTest : IDisposable {
	protected readonly GameServer Server;

	protected ServerTest() {
		EngineLoop.Reset();
		Server = GameServer.Start();
		SetUpPlayer(Server.Player);
		Environment.SetEnvironmentVariable(GameNetSendWrapperManager.ServerUrlSetting, Server.Url);
		Global.PlayerInfo = new PlayerInfo();
		Global.FinishRewards.Clear();
		new GameObject("GameManager").AddComponent<GameManager>();
		EngineLoop.Frame(0.03f);
	}

	/// <summary>Changes the server stand-in's player before the log-in; nothing by default.</summary>
	protected virtual void SetUpPlayer(StandInPlayer player) {
	}

	public void Dispose() {
		Environment.SetEnvironmentVariable(GameNetSendWrapperManager.ServerUrlSetting, null);
		Server.Stop();
	}
}
