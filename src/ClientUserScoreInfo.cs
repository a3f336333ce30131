/// <summary>
/// Pairs a score with a friend entry; IsPlayer matches the friend's ID to the current user's ID.
/// </summary>
public class ClientUserScoreInfo
{
	public int Index;
	public ClientScoreData		score;
	public ClientFriendData	friend;

	public ClientUserScoreInfo()
	{
    }

    public string GetKakaoID()
    {
        return friend.FriendID;
    }

    public bool IsPlayer()
    {
		return GetKakaoID() == Global.PlayerInfo.UserID;
	}
}
