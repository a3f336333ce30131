namespace Protocol {
	/// <summary>One weapon the player holds.</summary>
	public class WeaponDetail {
		public ulong UID { get; set; }
		public int WeaponID { get; set; }
	}
}
