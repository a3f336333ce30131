using System;
using UnityEngine;

/// <summary>Base of the tests that talk to the server stand-in: a fresh scene and server, and the player logged in.</summary>
public abstract class ServerTest : IDisposable {
	protected readonly GameServer Server;

	protected ServerTest() {
		EngineLoop.Reset();
		Server = GameServer.Start();
		Environment.SetEnvironmentVariable(GameNetSendWrapperManager.ServerUrlSetting, Server.Url);
		Global.PlayerInfo = new PlayerInfo();
		new GameObject("GameManager").AddComponent<GameManager>();
		EngineLoop.Frame(0.03f);
	}

	public void Dispose() {
		Environment.SetEnvironmentVariable(GameNetSendWrapperManager.ServerUrlSetting, null);
		Server.Stop();
	}
}
