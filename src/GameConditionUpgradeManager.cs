using UnityEngine;

/// <summary>
/// Suggests an upgrade the player can pay for now: the current character's next level, else the
/// current pet's. Once the suggestion is closed it waits a few checks ("GameConditionUpgradeCount",
/// which the close button resets).
/// </summary>
public class GameConditionUpgradeManager
{
    const int ChecksBeforeSuggestion = 3;

    static GameConditionUpgradeManager _instance = new GameConditionUpgradeManager();
    public static GameConditionUpgradeManager Get { get { return _instance; } }

    /// <summary>Shows the suggestion when it is due and an upgrade can be paid; whether it was shown.</summary>
    public bool CheckUpgrade()
    {
        int count = GameDataSerializeManager.GetIntUserID("GameConditionUpgradeCount", ChecksBeforeSuggestion) + 1;
        GameDataSerializeManager.SetIntUserID("GameConditionUpgradeCount", count);
        SceneLobby lobby = Global.GetLobbyScene();
        if (count < ChecksBeforeSuggestion || lobby == null || lobby.ConditionUpgradeScript == null)
            return false;
        ClientCharacterData character = Global.PlayerInfo.GetCurrentCharacter();
        if (character != null)
        {
            int charClass = character.AttributeChar.Class, nextLevel = character.AttributeChar.Level + 1;
            DBC_Attribute_Char next = DBC_Attribute_Char.First(c => c.Class == charClass && c.Level == nextLevel);
            DBC_Item currency = next != null ? DBC_Item.GetById(next.PriceType) : null;
            if (currency != null && Global.IsBuyItem(currency, next.Price))
            {
                NGUITools.SetActive(lobby.ConditionUpgradePanel, true);
                lobby.ConditionUpgradeScript.SetInfoChar(character);
                return true;
            }
        }
        ClientPetData pet = Global.PlayerInfo.GetCurrentPet();
        if (pet != null)
        {
            int petClass = pet.AttributePet.Class, nextLevel = pet.AttributePet.Level + 1;
            // the price the pet dialog shows: gold when the row has one, else crystals
            Protocol.UserInfo user = Global.PlayerInfo.UserInfoData;
            bool canPay = pet.AttributePet.Upgrade_Gold > 0 ? user.Gold >= pet.AttributePet.Upgrade_Gold : user.Crystal >= pet.AttributePet.Upgrade_Diamond;
            if (canPay && DBC_Attribute_Pet.First(p => p.Class == petClass && p.Level == nextLevel) != null)
            {
                NGUITools.SetActive(lobby.ConditionUpgradePanel, true);
                lobby.ConditionUpgradeScript.SetInfoPet(pet);
                return true;
            }
        }
        return false;
    }
}
