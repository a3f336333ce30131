/*
 * Three paging holders, each pairing a page index with a string list of friends, invites or
 * messages.
 */
using System.Collections.Generic;

public class FriendPageInfo
{
	public FriendPageInfo()
	{
        // Each constructor creates its list, so new pages start empty rather than null.
        FriendDataList = new List<string>();
	}

    public int PageIndex { get; set; }
    public List<string>	FriendDataList { get; set; }
}

public class InviteFriendPageInfo
{   
	public InviteFriendPageInfo()
	{
        InviteFriendDataList = new List<string>();
	}

    public int PageIndex { get; set; }
    public List<string>	InviteFriendDataList { get; set; }
}

public class MessagePageInfo
{
    public MessagePageInfo()
    {
        MessageDataList = new List<string>();
    }

    public int PageIndex { get; set; }
    public List<string>	MessageDataList { get; set; }
}
