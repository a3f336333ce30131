/// <summary>
/// Rows of the Type_DailyEvent table: today's event; also the EventType and ID of its DBC_Message_Event row.
/// KeyDay is 7 (UGamebleMng reads the KeyDay text with EventType == 7).
/// </summary>
public enum Type_DailyEvent {
	FriendShipDay = 1,
	FenceUpItemDay = 2,
	HealthUpItemDay = 3,
	SkillDay = 4,
	UnlimitMagneticDay = 5,
	PayBackDay = 6,
	KeyDay = 7
}
