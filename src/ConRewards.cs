using System.Collections.Generic;

/// <summary>A streak bonus of the sign-in calendar: the days it needs, its rewards and whether they were taken.</summary>
public class ConRewards
{
    public int dayCount;
    public List<SignRewardItem> rewards = new List<SignRewardItem>();
    public bool isDraw;
}
