namespace Protocol {
	/// <summary>An owned character; EquipWeaponDetail is the UID of its weapon's detail.</summary>
	public class CharacterData {
		public int ID { get; set; }
		public ulong EquipWeaponDetail { get; set; }
	}
}
