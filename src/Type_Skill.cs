/// <summary>
/// Rows of the Type_Skill table: how a skill acts (DBC_Attribute_Skill.Skill_Type).
/// </summary>
public enum Type_Skill {
	Direct = 1,
	Buff = 2,
	Debuff = 3,
	Condition = 4
}
