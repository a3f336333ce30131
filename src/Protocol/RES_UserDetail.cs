namespace Protocol {
	/// <summary>A friend's details.</summary>
	public class RES_UserDetail {
		/// <summary>
		/// Filled by ToObject, which matches these property names to the reply's keys.
		/// </summary>
		public string HelloGhostID { get; set; }
		public bool GiftCrystal { get; set; }
		public int HighScore { get; set; }
		public int CharacterCount { get; set; }
	}
}
