using System.Collections.Generic;

/// <summary>The rewards of one bracket of ranks, levelMin to levelMax.</summary>
public class RankRewardInfo
{
    public int levelMin { get; set; }
    public int levelMax { get; set; }
    public List<SignRewardItem> rewardList = new List<SignRewardItem>();
    /// <summary>The Ranking_Reward row of the bracket.</summary>
    public int ID { get; set; }

    /// <summary>The brackets of the Ranking_Reward rows (rewards "type,id,count;...").</summary>
    public static List<RankRewardInfo> FromRows()
    {
        List<RankRewardInfo> list = new List<RankRewardInfo>();
        foreach (DBC_Ranking_Reward row in DBC_Ranking_Reward.Select())
        {
            RankRewardInfo info = new RankRewardInfo { ID = row.ID, levelMin = row.Rank_Min, levelMax = row.Rank_Max };
            foreach (string reward in row.reward.Split(';'))
            {
                string[] item = reward.Split(',');
                info.rewardList.Add(new SignRewardItem { RewardType = (Type_Item)int.Parse(item[0]), RewardItemId = int.Parse(item[1]), RewardItemCount = int.Parse(item[2]) });
            }
            list.Add(info);
        }
        return list;
    }
}
