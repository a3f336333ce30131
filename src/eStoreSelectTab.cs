/// <summary>
/// Values are implicit, 0 to 3 in the order shown, so reordering members changes them.
/// </summary>
public enum eStoreSelectTab
{
    SELECT_RUBY,
    SELECT_GOLD,
    SELECT_HEART,
    SELECT_RUBY_GIFT,
}
