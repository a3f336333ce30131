/// <summary>
/// Tabs of the character list panel (UCharacterList.OnChangeTab); the values are the tab order.
/// </summary>
public enum eCharacterListSelectTab
{
	SELECT_CHARACTER = 0,
	SELECT_PET,
	SELECT_SYMBOL,
	SELECT_WEAPON,
}
