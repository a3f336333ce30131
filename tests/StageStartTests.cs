using UnityEngine;
using Xunit;

/// <summary>A stage's start through the server: refused without a heart, nothing without a stage.</summary>
public class StageStartTests : LobbyTest {
	int Count(string request) {
		return Server.Requests.FindAll(r => r == request).Count;
	}

	[Fact]
	public void WithoutAStageNothingStartsAndWithoutAHeartTheStartIsRefusedAndShown() {
		// Scenes are registered, so a LobbyScene still present below shows the start was refused
		// rather than unable to leave.
		Host.RegisterScenes();
		Server.Player.UserInfoData.Heart = 0;
		// No stage is set, so the start sends no REQ_STAGE_START at all.
		Lobby.OnReadyOpen();
		Lobby.ReadyStorePanel.SendMessage("OnGameStart");
		EngineLoop.Run(3, 0.03f);
		Assert.Equal(0, Count("REQ_STAGE_START"));

		// With a stage set and 0 hearts, the request goes out once. The refusal keeps the lobby
		// and shows the server's message.
		Global.PlayerInfo.CurrentStageID = 1003;
		Lobby.ReadyStorePanel.SendMessage("OnGameStart");
		EngineLoop.Run(3, 0.03f);
		Assert.Equal(1, Count("REQ_STAGE_START"));
		Assert.NotNull(GameObject.Find("LobbyScene"));
		Assert.True(UCommonMessageBoxTypeA.Get.gameObject.activeSelf);
		Assert.Equal("no heart left", Global.GetChild(UCommonMessageBoxTypeA.Get.gameObject, "Message").GetComponent<UILabel>().text);
	}
}
