namespace Protocol {
	public class PetInfo {
		public int EquipPetID { get; set; }
	}
}
