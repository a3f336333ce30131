namespace Protocol {
	/// <summary>An owned pet.</summary>
	public class PetData {
		public int ID { get; set; }
		public int RunePoint { get; set; }
	}
}
