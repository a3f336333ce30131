namespace Protocol {
	/// <summary>One item of a stage summon (the keys spent after a clear): a weapon, or else gold.</summary>
	public class GameStageSummonItem {
		public int WeaponID { get; set; }
		public int Gold { get; set; }
	}
}
