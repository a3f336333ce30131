/// <summary>
/// Rows of the Type_Entity table: who an artifact bonus applies to.
/// </summary>
public enum Type_Entity {
	None = 0
}
