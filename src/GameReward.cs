using UnityEngine;
using Protocol;

/// <summary>Shows a reward in the lobby's reward panel (Global.Reward); a weapon can be equipped from it.</summary>
public class GameReward
{
    public RewardItem CurrentItem { get; private set; }

    /// <summary>Shows the item; false when there is no lobby to show it in.</summary>
    public bool ShowItem(RewardItem item)
    {
        SceneLobby lobby = Global.GetLobbyScene();
        if (lobby == null || lobby.RewardPanel == null)
            return false;
        CurrentItem = item;
        Global.SetUIActive(lobby.RewardPanel, true);
        DBC_Item row = DBC_Item.GetById(item.ItemID);
        GameObject label = Global.GetChild(lobby.RewardPanel, "ItemNameLabel");
        if (label != null)
            Global.UISetLabelText(label.GetComponent<UILabel>(), string.Format("{0} x{1}", row != null ? row.Item_Name : item.ItemType.ToString(), item.Count));
        // a weapon can be equipped from the pop-up; anything else is only confirmed
        URewardBtnMng buttons = lobby.RewardPanel.GetComponent<URewardBtnMng>();
        if (buttons != null && item.ItemType == Type_Item.Weapon)
            buttons.OnTwoBtnEnable();
        else if (buttons != null)
            buttons.OnOnlyConfirmBtn();
        return true;
    }

    /// <summary>Equips the rewarded weapon on the current character.</summary>
    public void OnEquipClick()
    {
        if (CurrentItem == null || CurrentItem.ItemType != Type_Item.Weapon)
            return;
        ClientCharacterData character = Global.PlayerInfo.GetCurrentCharacter();
        WeaponDetail weapon = Global.PlayerInfo.WeaponInfoData.WeaponDetailList.FindLast(w => w.WeaponID == CurrentItem.ItemID);
        if (character != null && character.ServerCharData != null && weapon != null)
            character.ServerCharData.EquipWeaponDetail = weapon.UID;
    }
}
