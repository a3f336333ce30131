namespace Protocol {
	/// <summary>
	/// Plain data holder: both values are set freely, with no checks.
	/// </summary>
	public class StageScore {
		public string HelloGhostID { get; set; }
		public int Score { get; set; }
	}
}
