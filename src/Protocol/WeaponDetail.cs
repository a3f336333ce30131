namespace Protocol {
	public class WeaponDetail {
	}
}
