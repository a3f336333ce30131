using UnityEngine;

/// <summary>A friend as the lobby shows it; Rank is set by the leaderboards.</summary>
public class ClientFriendData
{
    public string FriendID { get; set; }
    public string szName { get; set; }
    public Texture KakaoImage { get; set; }
    public string ProfileImageUrl { get; set; }
    public int Rank { get; set; }
}
