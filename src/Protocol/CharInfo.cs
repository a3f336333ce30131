namespace Protocol {
	public class CharInfo {
		public int EquipCharacterID { get; set; }
	}
}
