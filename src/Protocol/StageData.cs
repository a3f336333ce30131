namespace Protocol {
	/// <summary>A stage the player has cleared, with the stars won on it.</summary>
	public class StageData {
		public int StageID { get; set; }
		public int Star { get; set; }
	}
}
