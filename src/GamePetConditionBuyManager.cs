/// <summary>
/// The pets' alternate prices: a pet whose PriceChange_ConditionType is set may be bought at its
/// ChangePrice once the player's all-clear stars reach that number.
/// </summary>
public class GamePetConditionBuyManager
{
    static GamePetConditionBuyManager _instance = new GamePetConditionBuyManager();
    public static GamePetConditionBuyManager Get { get { return _instance; } }

    public bool BuyGoldCondition(DBC_Attribute_Pet pet)
    {
        return pet.PriceChange_ConditionType != 0 && Global.PlayerInfo.GetStageAllClearStarCount() >= pet.PriceChange_ConditionType;
    }

    /// <summary>A pet for sale, not owned, whose condition is met and not yet announced ("CheckBuy=Name"); null when none.</summary>
    public ClientPetData CheckBuy()
    {
        foreach (ClientPetData pet in Global.PlayerInfo.PetDataList)
        {
            if (pet.ServerPetData == null && pet.AttributePet.GiveType == 1 && BuyGoldCondition(pet.AttributePet)
                && !GameDataSerializeManager.GetBoolUserID(string.Format("CheckBuy={0}", pet.AttributePet.Name)))
                return pet;
        }
        return null;
    }
}
