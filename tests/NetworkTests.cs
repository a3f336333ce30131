using Protocol;
using UnityEngine;
using Xunit;

public class NetworkTests : ServerTest {
	[Fact]
	public void LogInFillsThePlayer() {
		Assert.True(GameManager.Get.IsLogin);
		PlayerInfo player = Global.PlayerInfo;
		Assert.Equal("user-1", player.UserID);
		Assert.Equal(5000, player.UserInfoData.Gold);
		Assert.Equal(30, player.UserInfoData.Crystal);
		Assert.Equal(5, player.UserInfoData.Heart);
		Assert.Equal(1, player.CharInfoData.EquipCharacterID);
		Assert.NotNull(player.CharacterDataList.Find(c => c.AttributeChar.ID == 1).ServerCharData);
		Assert.Null(player.CharacterDataList.Find(c => c.AttributeChar.ID == 2).ServerCharData);
		Assert.NotNull(player.PetDataList.Find(p => p.AttributePet.ID == 1).ServerPetData);
	}

	[Fact]
	public void BuyHeartTakesThePriceAndAddsTheHeartsOnlyWhenCovered() {
		DBC_Store_List pack = DBC_Store_List.First(s => s.ItemID01 == 3003 && s.Price_Type == 3002);
		GameNetSendWrapperManager.Get.SendBuyHeart(pack.ID);
		Assert.Equal(5, Global.PlayerInfo.UserInfoData.Heart);
		EngineLoop.Frame(0.03f);
		Assert.Equal(5 + pack.Count01, Global.PlayerInfo.UserInfoData.Heart);
		Assert.Equal(30 - (int)pack.Price, Global.PlayerInfo.UserInfoData.Crystal);

		Server.Player.UserInfoData.Crystal = (int)pack.Price - 1;
		GameNetSendWrapperManager.Get.SendBuyHeart(pack.ID);
		EngineLoop.Frame(0.03f);
		Assert.Equal(5 + pack.Count01, Global.PlayerInfo.UserInfoData.Heart);
		Assert.Equal(30 - (int)pack.Price, Global.PlayerInfo.UserInfoData.Crystal);
		Assert.Equal(5 + pack.Count01, Server.Player.UserInfoData.Heart);
	}

	[Fact]
	public void RealMoneyIsNotTakenAsPaid() {
		DBC_Store_List pack = DBC_Store_List.First(s => s.Price_Type == 3004);
		REQ_CashBuy request = new REQ_CashBuy();
		request.goods = pack.ID;
		request.GoodsType = 2;
		GameNetSendWrapperManager.Get.SendCashBuy(request);
		GameNetSendWrapperManager.Get.SendBuyGift(pack.ID, "order", "token");
		EngineLoop.Frame(0.03f);
		Assert.Equal(30, Global.PlayerInfo.UserInfoData.Crystal);
		Assert.Equal(30, Server.Player.UserInfoData.Crystal);
	}

	[Fact]
	public void ServerNameGivesTheKindAndClientVersion() {
		Assert.Equal("Private Server\nClient Ver: " + GameManager.Get.GetClientVersion(), NetConnetUrl.GetServer());
	}
}
