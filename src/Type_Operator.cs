/// <summary>
/// Rows of the Type_Operator table: how a skill value applies (DBC_Attribute_Skill.SkillEffect_Oper).
/// </summary>
public enum Type_Operator {
	Plus = 1,
	Minus = 2,
	Multiple = 3,
	Percent = 4,
	PerPlus = 5,
	PerMinus = 6
}
