namespace Protocol {
	/// <summary>A mail of the player: its sender, its text (a Type_MessageCreatorText row) and the item it holds.</summary>
	public class MailData {
		public string ID { get; set; }
		public string Sender { get; set; }
		public int Type { get; set; }
		public int ItemID { get; set; }
		public int Count { get; set; }
	}
}
