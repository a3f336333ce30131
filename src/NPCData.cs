/// <summary>
/// What a spawned enemy is made of: its ability row, its AI row (null for a rescue child) and its
/// spawn entry. A row without HP or Damage gives 1.
/// </summary>
public class NPCData
{
	public DBC_Attribute_NPCAbility Ability;
	public DBC_Attribute_NPCAI AI;
	public NPCSpawnData Spawn;

	public string prefab_Name;
	public float MaxHP = 1;
	public int Damage = 1;			// to the player, each attack
	public string Hit_Sound;
	public string Death_Sound;

	public NPCData(DBC_Attribute_NPCAbility ability, DBC_Attribute_NPCAI ai, NPCSpawnData spawn)
	{
		Ability = ability;
		AI = ai;
		Spawn = spawn;

		if (null == ability)
			return;
		prefab_Name = ability.prefab_Name;
		if (ability.HP > 0)
			MaxHP = ability.HP;
		if (ability.Damage > 0)
			Damage = ability.Damage;
		Hit_Sound = ability.Hit_Sound;
		Death_Sound = ability.Death_Sound;
	}
}
