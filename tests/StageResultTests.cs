using UnityEngine;
using Xunit;

/// <summary>A stage's end through the server: its result recorded, its rewards, and the lobby after it.</summary>
public class StageResultTests : GameTest {
	[Fact]
	public void AClearIsRecordedAndBackInTheLobbyItsRewardsTheNewGoldAndTheNextStageShow() {
		Host.RegisterScenes();
		StartStage(1003);
		// what the pickups credit: a gold coin, a score jewel and a red rune
		Global.Result.GoldItemPlus(1);
		Global.Result.ScoreItemPlus(2);
		Global.Result.RunePlue((int)Type_Item.Rune_Red);
		GameClearManager.Get.StageEnd(true);
		Assert.True(RunUntil(() => Scene.Result_Panel.activeSelf, 5));

		// no HP lost: three stars, with the best score, the gold and the rune
		Assert.Equal(3, Server.Player.StageList.Find(s => s.StageID == 1003).Star);
		Assert.Equal(100, Server.Player.StageScores[1003]);
		Assert.Equal(5010, Server.Player.UserInfoData.Gold);
		Assert.Equal(1, Server.Player.UserInfoData.RedRune);
		Assert.True(Global.GetChild(Scene.Result_Panel, "Star3").activeSelf);

		Global.GetChild(Scene.Result_Panel, "OkButton").SendMessage("OnClick");
		EngineLoop.Run(5, 0.03f);
		SceneLobby lobby = Global.GetLobbyScene();
		Assert.Equal("Gold x10", Label(lobby.RewardPanel, "ItemNameLabel"));
		Assert.False(Global.GetChild(lobby.RewardPanel, "Equip_Btn").activeSelf);
		Global.GetChild(lobby.RewardPanel, "Confirm_Btn").SendMessage("OnClick");
		Assert.Equal("Red Rune x1", Label(lobby.RewardPanel, "ItemNameLabel"));
		Assert.Equal("5,010", Global.GetLobbyCommonScene().TopInfoScript.GoldLabel.text);
		lobby.OpenStoryActStageList();
		Assert.True(Global.GetChild(lobby.StoryActStageListScript.StageItemList[3], "OpenObject").activeSelf);
	}
}
