using System.Collections.Generic;

/// <summary>The player's friends by user id.</summary>
public class ClientFriendInfo
{
    public Dictionary<string, ClientFriendData> FriendDataList = new Dictionary<string, ClientFriendData>();
}
