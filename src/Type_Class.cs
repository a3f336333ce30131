/// <summary>
/// Rows of the Type_Class table: a character class (DBC_Attribute_Char.Class).
/// Special is 7, the class that GameActorManager.GameOver takes for PlayerZaha.
/// </summary>
public enum Type_Class {
	Special = 7
}
