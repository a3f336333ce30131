namespace Protocol {
	/// <summary>Asks for the player's treasure boxes (runes); it carries nothing.</summary>
	public class REQ_TreasureBox {
	}
}
