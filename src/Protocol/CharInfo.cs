using System.Collections.Generic;

namespace Protocol {
	/// <summary>The player's characters, by character id, and the one equipped.</summary>
	public class CharInfo {
		public int EquipCharacterID { get; set; }
		public Dictionary<int, CharacterData> CharDataList { get; set; }
	}
}
