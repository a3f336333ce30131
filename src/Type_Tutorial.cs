/// <summary>
/// Rows of the Type_Tutorial table (DBC_Attribute_Stage.UI_Tutorial, NPCSpawnData.Tutorial_Type); 0 is no tutorial.
/// </summary>
public enum Type_Tutorial {
	Tuto_Vanhelsing = 1,
	Tuto_CharInForce = 2,
	Tuto_Weapon = 3,
	Tuto_Start = 4
}
