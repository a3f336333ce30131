/// <summary>
/// Rows of the Type_SkillFactor table: what a skill changes (DBC_Attribute_Skill.Skill_Factor).
/// </summary>
public enum Type_SkillFactor {
	Gold = 1,
	Score = 2,
	Hp = 3,
	EveryAttack = 4,
	Stun = 5,
	Slow = 6,
	AcrossBomb = 7,
	DoorBomb = 8,
	AlloutAttack = 9,
	SpecialPointFull = 10,
	Magnet = 11,
	Attack = 12,
	RapidAttack = 13,
	RangeAttack = 14
}
