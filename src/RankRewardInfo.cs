using System.Collections.Generic;

/// <summary>The rewards of one bracket of ranks, levelMin to levelMax.</summary>
public class RankRewardInfo
{
    public int levelMin { get; set; }
    public int levelMax { get; set; }
    public List<SignRewardItem> rewardList = new List<SignRewardItem>();
}
