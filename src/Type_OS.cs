/// <summary>
/// Rows of the Type_OS table: the platform of a purchase.
/// </summary>
public enum Type_OS {
	AOS = 1
}
