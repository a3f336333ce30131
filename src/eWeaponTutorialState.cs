/// <summary>The weapon tutorial's steps, in the order OnTouch walks them.</summary>
public enum eWeaponTutorialState
{
    NONE,
    BALLOON_START,
    BALLOON_WEAPON_BUTTON,
    WEAPON_BUTTON,
    BALLOON_WEAPON,
    WEAPON_ITEM_SELECT,
    WEAPON_ENCHANT_BUTTON_SELECT,
    BALLOON_WEAPON_ENCHANT_DLG,
    WEAPON_STUFF_SLOT_SELECT,
    WEAPON_STUFF_SELECT,
    WEAPON_ENCHANT_SELECT,
    END_TUTORIAL,
}
