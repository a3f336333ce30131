using System.Collections.Generic;

/// <summary>The analytics of the player's behaviour, under the channel the platform names.</summary>
public class BehaviorStatisticsManager
{
    static BehaviorStatisticsManager _instance = new BehaviorStatisticsManager();
    public static BehaviorStatisticsManager GetInstance() { return _instance; }

    public string channelId = string.Empty;

    public void TalkingDataStart()
    {
        Dictionary<string, object> data = new Dictionary<string, object>();
        data.Add("channel", channelId);
        TalkingDataGA.OnEvent("start", data);
    }
}
