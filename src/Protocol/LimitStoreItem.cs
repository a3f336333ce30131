namespace Protocol {
	/// <summary>
	/// Has no members, so any JSON read into it keeps nothing.
	/// </summary>
	public class LimitStoreItem {
	}
}
