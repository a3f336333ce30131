using System.Collections.Generic;

/// <summary>One day of the sign-in calendar: its rewards and whether they were taken.</summary>
public class DayRewards
{
    public int day;
    public List<SignRewardItem> rewards = new List<SignRewardItem>();
    public bool isDraw;
}
