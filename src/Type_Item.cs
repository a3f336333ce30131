/// <summary>
/// Rows of the Type_Item table: the kind of an item (DBC_Item.Item_Type, DBC_Attribute_IngameItem.Item_Type, reward types).
/// Pet is 2 (DBC_Item rows of pets are looked up with Item_Type == 2); Gold, Crystal and Heart are 7 to 9 and the
/// runes 15 to 20 (UNoticeAttendanceCardEventResult shows those types in its gold slot).
/// </summary>
public enum Type_Item {
	Weapon = 1,
	Pet = 2,
	Artifact = 3,
	ScoreJewel = 4,
	SpecailBall = 5,
	SummonKey = 6,
	Gold = 7,
	Crystal = 8,
	Heart = 9,
	Event_Bubble = 10,
	Rune_Red = 15,
	Rune_Green = 16,
	Rune_Blue = 17,
	Rune_Grey = 18,
	Rune_Purple = 19,
	Rune_Gold = 20
}
