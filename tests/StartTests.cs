using System;
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests {
	/// <summary>Runs the start with those input lines; returns its output.</summary>
	static string Start(string[] args, params string[] lines) {
		EngineLoop.Reset();
		// Global is static, so a fresh PlayerInfo keeps an earlier test's player from carrying
		// over.
		Global.PlayerInfo = new PlayerInfo();
		Environment.SetEnvironmentVariable(GameNetSendWrapperManager.ServerUrlSetting, null);
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		// Each line is read as one command.
		Console.SetIn(new StringReader(string.Join("\n", lines)));
		try {
			Host.Main(args);
		} finally {
			// Restored even if Main throws, or later output would keep going to this writer.
			Console.SetOut(console);
			Environment.SetEnvironmentVariable(GameNetSendWrapperManager.ServerUrlSetting, null);
		}
		return log.ToString();
	}

	[Fact]
	public void TheStartLogsInAndItsInputReachesTheLobbysControlsAndScreen() {
		// As the log shows, "?" queries objects, "= name text" sets a label, and "path method"
		// sends that message.
		string log = Start(new string[0], "?", "SceneLobby OnCharacterListOpen", "CharacterListSelectItem(Clone)#2/BuyButton OnClick", "? CharBuyDlg",
			"RuneHoldPanel OnStoryDungeonButton", "SceneLobby OpenRuneHold", "? StoryActStageListPanel", "RuneHoldPanel OnStoryDungeonButton", "? StoryActStageListPanel",
			"SceneLobby OnRubyShopOpen", "CouponButtonObject OnClick", "= CouponInputLabel abc", "? CouponEventPanel");
		Assert.Contains("Game server stand-in at http://127.0.0.1:", log);
		Assert.Contains("Logged in as Player (user-1)", log);
		Assert.Contains("? /SceneLobbyCommon/TopInfo/GoldLabel \"5,000\"", log);
		Assert.Contains("? /SceneLobbyCommon/TopInfo/HeartLabel \"5\"", log);
		// The ruby shop opens without the event store panel.
		Assert.DoesNotContain("EventStorePanel", log);
		Assert.Contains("? /LobbyScene/UILobbyRoot/CharBuyDlg/CharSprite [" + DBC_Attribute_Char.GetById(2).Icon_Name + "]", log);
		// OpenRuneHold closes the map, so the query finds no active object until the story button
		// reopens it.
		Assert.Contains("No active object StoryActStageListPanel", log);
		Assert.Contains("? /LobbyScene/UILobbyRoot/StoryActStageListPanel/StoryActTitleLabel", log);
		Assert.Contains("? /LobbyScene/UILobbyRoot/CouponEventPanel/CouponInputLabel \"abc\"", log);
	}

	[Fact]
	public void TheStagesStartTakesInputWhileItPlays() {
		// "game 1003" starts stage 1003 directly, with the game UI at the root.
		string log = Start(new[] { "game", "1003" }, "MoveRight OnPress true", "? MoveRight");
		Assert.Contains("? /UIGameRoot/MoveRight/Sprite [Btn_Right_Neon]", log);
	}
}
