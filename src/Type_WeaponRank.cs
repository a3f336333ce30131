/// <summary>
/// Rank of a weapon (DBC_Attribute_Weapon.RankType).
/// </summary>
public enum Type_WeaponRank {
	None = 0,
	Unique = 1,
	Legendary = 2
}
