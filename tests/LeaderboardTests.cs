using Xunit;

/// <summary>
/// xUnit builds this class anew for each test, so every test starts from a fresh PlayerInfo whose
/// own id is "me", the id the ranks below look up.
/// </summary>
public class LeaderboardTests {
	public LeaderboardTests() {
		Global.PlayerInfo = new PlayerInfo();
		Global.PlayerInfo.UserID = "me";
		Global.PlayerInfo.UserInfoData = new Protocol.UserInfo { ID = "me", NickName = "Me" };
	}

	static ClientFriendData Friend(string id) {
		return new ClientFriendData { FriendID = id, szName = id };
	}

	[Fact]
	public void FriendLeaderboardRanksFriendsAndThePlayer() {
		PlayerInfo player = Global.PlayerInfo;
		player.FriendInfo.FriendDataList["ann"] = Friend("ann");
		player.FriendInfo.FriendDataList["bob"] = Friend("bob");
		player.SetHighScore("ann", 300);
		player.SetHighScore("bob", 100);
		// "stranger" has a score but no friend entry, so it must stay out of the count and rank 0.
		player.SetHighScore("stranger", 900);
		// The player's own score is the stage score, not a SetHighScore entry; at 300 it ties ann,
		// and the player must still rank first.
		player.HightStageScore = 300;

		GamePlayerListManager list = GamePlayerListManager.Get;
		list.RefreshRankData();

		Assert.Equal(3, list.GetCount());
		Assert.Equal(1, list.GetRank("me"));
		Assert.Equal(2, list.GetRank("ann"));
		Assert.Equal(3, list.GetRank("bob"));
		Assert.Equal(0, list.GetRank("stranger"));
		Assert.Equal("Me", list.GetUserData(1).friend.szName);
		Assert.True(list.GetAtByIndex(0).IsPlayer());
	}

	[Fact]
	public void RankDungeonLeaderboardPutsThePlayerFirstOnATie() {
		PlayerInfo player = Global.PlayerInfo;
		player.RankDungeonFriendDataList["ann"] = Friend("ann");
		// The player is in the friend list here too, yet the count must stay 2, so the player is
		// never listed twice.
		player.RankDungeonFriendDataList["me"] = Friend("me");
		player.RankDungeonScoreDataList.Add(new ClientScoreData { KakaoID = "ann", HighScore = 500 });
		player.RankDungeonScoreDataList.Add(new ClientScoreData { KakaoID = "me", HighScore = 500 });
		player.RankDungeonScoreDataList.Add(new ClientScoreData { KakaoID = "stranger", HighScore = 900 });

		GameRankDungeonPlayerListManager list = GameRankDungeonPlayerListManager.Get;
		list.RefreshRankData();

		Assert.Equal(2, list.GetCount());
		Assert.Equal(1, list.GetRank("me"));
		Assert.Equal(2, list.GetRank("ann"));
		Assert.Equal(500, list.GetScore("ann"));
		Assert.Equal(0, list.GetRank("stranger"));
	}
}
