namespace Protocol {
	public class WeaponData {
	}
}
