namespace Protocol {
	/// <summary>An item a reply gives the player: its kind, id and count.</summary>
	public class RewardItem {
		public Type_Item ItemType { get; set; }
		public int ItemID { get; set; }
		public int Count { get; set; }
	}
}
