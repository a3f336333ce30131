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
}
