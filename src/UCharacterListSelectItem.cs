using UnityEngine;

/// <summary>
/// One character of the character list: icon, name and level; an owned one can be chosen and
/// upgraded (ReinforcementButton), another one bought (BuyButton).
/// </summary>
public class UCharacterListSelectItem : MonoBehaviour
{
    public UISprite CharSprite;
    public UILabel NameLabel;
    public UILabel LevelLabel;
    public GameObject BuyButton;
    public GameObject ReinforcementButton;
    public UOwnedCharacterButton OwnedButton;

    public ClientCharacterData CharData { get; private set; }

    public void ChangeInfo(ClientCharacterData data, bool forceUpdate)
    {
        // The same data object as last time is skipped; pass forceUpdate after that object changed
        // in place.
        if (!forceUpdate && data == CharData)
            return;
        CharData = data;
        // Owned means it has server data; this picks the upgrade button over the buy button.
        bool owned = data.ServerCharData != null;
        Global.UISetSprite(CharSprite, data.AttributeChar.Icon_Name);
        Global.UISetLabelText(NameLabel, data.AttributeChar.Name);
        Global.UISetLabelText(LevelLabel, "Lv." + data.AttributeChar.Level);
        NGUITools.SetActive(BuyButton, !owned);
        NGUITools.SetActive(ReinforcementButton, owned);
        // OwnedButton may be left unassigned.
        if (OwnedButton != null)
        {
            NGUITools.SetActive(OwnedButton.gameObject, owned);
            if (owned)
                OwnedButton.SetInfo(data);
        }
    }

    public void OnBuyButton()
    {
        SceneLobby lobby = Global.GetLobbyScene();
        if (lobby != null)
            lobby.OnCharBuyDlgOpen(CharData);
    }

    public void OnReinforcementButton()
    {
        SceneLobby lobby = Global.GetLobbyScene();
        if (lobby != null)
            lobby.OpenCharacterUpgrade(CharData);
    }
}
