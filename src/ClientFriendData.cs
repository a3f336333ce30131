using UnityEngine;

/// <summary>A friend as the lobby shows it; Rank is set by the leaderboards.</summary>
public class ClientFriendData
{
    public string FriendID { get; set; }
    public string szName { get; set; }
    public Texture KakaoImage { get; set; }
    public string ProfileImageUrl { get; set; }
    public int Rank { get; set; }
    /// <summary>The highest stage of the act the lobby shows (world info reply).</summary>
    public int HighStage { get; set; }
    /// <summary>The character the friend plays with.</summary>
    public int CurrentChar { get; set; }
    /// <summary>When the player last teased this friend.</summary>
    public System.DateTime TeaseTime { get; set; }
    public bool bKakaoMessageBlocked { get; set; }
    /// <summary>Whether the player has sent this friend a heart lately (sent list reply, or a heart sent since).</summary>
    public bool HeartSent { get; set; }
    /// <summary>Whether the friend's device runs the game, so it can be asked for help.</summary>
    public bool bSupportedDevice { get; set; }

    /// <summary>Whether the photo has arrived; the stand-in has none to fetch, so it is there as soon as it is set.</summary>
    public bool IsImageDownloadComplete()
    {
        return KakaoImage != null;
    }
}
