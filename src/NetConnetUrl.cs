/*
 * Picks server endpoints from fixed tables. IsEditor chooses the Test or Release index, the two
 * URL properties read that slot of their table, and GetServer turns the same index into a label
 * shown with the client version. IsEditor always returns false, so the Release index is the one in
 * use.
 */
using UnityEngine;

public static class NetConnetUrl
{
    static string[] NoticeUrl = 
    {
        "ws://192.168.10.10/HelloGhostApp/Notice",
        "ws://192.168.10.11:15000/Notice",
        "ws://192.168.0.102:17000/Notice"
    };

    static string[] GameUrl =
    {
        "http://192.168.10.10/HelloGhostApp",
        "http://203.0.113.10:15000",
        "http://game-server.example:15000",
        "http://192.168.10.103/HelloGhostApp",
        "http://publisher-server.example:15000",
    };  

    /// <summary>
    /// Both indexes are 4, so either branch reads the fifth entry of a table.
    /// </summary>
    static int Test = 4;
    static int Release = 4;

    static bool IsEditor
    {
        get
        {
            return false;
        }
    }

	public static string QueryNoticeUrl
	{
		get
		{
            if (IsEditor)
            {
                return NoticeUrl[Test];
            }
            else
            {
                return NoticeUrl[Release];
            }
		}
	}

	public static string QueryUrl
	{
		get
		{
            if (IsEditor)
            {
                return GameUrl[Test];
            }
            else
            {
                return GameUrl[Release];
            }
		}
	}

    public static string GetServer()
    {
        string serverType = string.Empty;
        int index = 0;
        if (IsEditor)
        {
            index = Test;
        }
        else
        {
            index = Release;
        }

        // Indexes 3 and 4 share the label "Private", and any other index leaves serverType empty.
        // With Release at 4 the result is "Private Server", a newline, then the client version.
        switch (index)
        {
            case 0:
                serverType = "Alpha";
                break;
            case 1:
                serverType = "Beta";
                break;
            case 2:
                serverType = "Internal";
                break;
            case 3:
                serverType = "Private";
                break;
            case 4:
                serverType = "Private";
                break;
        }
        return string.Format("{0} Server\nClient Ver: {1}", serverType, GameManager.Get.GetClientVersion());
    }
}
