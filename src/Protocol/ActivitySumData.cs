namespace Protocol {
	/// <summary>
	/// Read from JSON by property name; renaming a property loses its value.
	/// </summary>
	public class ActivitySumData {
		public int ActivityId { get; set; }
		public bool HasGet { get; set; }
	}
}
