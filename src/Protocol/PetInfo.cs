using System.Collections.Generic;

namespace Protocol {
	/// <summary>The player's pets and the one equipped.</summary>
	public class PetInfo {
		public int EquipPetID { get; set; }
		public List<PetData> PetDataList { get; set; }
	}
}
