/// <summary>One reward of a sign-in or rank table: its kind, id and count.</summary>
public class SignRewardItem
{
    public Type_Item RewardType { get; set; }
    public int RewardItemId { get; set; }
    public int RewardItemCount { get; set; }
}
