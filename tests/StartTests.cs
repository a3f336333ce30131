using System;
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests {
	[Fact]
	public void TheStartLogsInThroughTheServerStandIn() {
		EngineLoop.Reset();
		Global.PlayerInfo = new PlayerInfo();
		Environment.SetEnvironmentVariable(GameNetSendWrapperManager.ServerUrlSetting, null);
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		Console.SetIn(new StringReader(""));
		try {
			Host.Main(new string[0]);
		} finally {
			Console.SetOut(console);
			Environment.SetEnvironmentVariable(GameNetSendWrapperManager.ServerUrlSetting, null);
		}
		Assert.Contains("Game server stand-in at http://127.0.0.1:", log.ToString());
		Assert.Contains("Logged in as Player (user-1)", log.ToString());
	}
}
