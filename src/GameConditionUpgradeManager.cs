using UnityEngine;

/// <summary>
/// Suggests an upgrade of the current character every few checks ("GameConditionUpgradeCount",
/// which the suggestion's close button resets).
/// </summary>
public class GameConditionUpgradeManager
{
    const int ChecksBeforeSuggestion = 3;

    static GameConditionUpgradeManager _instance = new GameConditionUpgradeManager();
    public static GameConditionUpgradeManager Get { get { return _instance; } }

    /// <summary>Shows the suggestion when it is due and the character has a next level; whether it was shown.</summary>
    public bool CheckUpgrade()
    {
        int count = GameDataSerializeManager.GetIntUserID("GameConditionUpgradeCount", 0) + 1;
        GameDataSerializeManager.SetIntUserID("GameConditionUpgradeCount", count);
        SceneLobby lobby = Global.GetLobbyScene();
        ClientCharacterData current = Global.PlayerInfo.GetCurrentCharacter();
        if (count < ChecksBeforeSuggestion || lobby == null || lobby.ConditionUpgradeScript == null || current == null)
            return false;
        int charClass = current.AttributeChar.Class, nextLevel = current.AttributeChar.Level + 1;
        DBC_Attribute_Char next = DBC_Attribute_Char.First(c => c.Class == charClass && c.Level == nextLevel);
        if (next == null)
            return false;
        NGUITools.SetActive(lobby.ConditionUpgradePanel, true);
        lobby.ConditionUpgradeScript.SetInfoChar(current);
        return true;
    }
}
