using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Zaha (class 7, Type_Class.Special): her shots leave charms on the enemies they hit (AddCharm);
/// ExplosionCharm (UMonkButton) sets them all off, each for her skill base damage times
/// Charm_Damage_Rate. RemoveAllCharm clears them at game over.
/// </summary>
public class PlayerZaha : PlayerActor
{
	public float Charm_Damage_Rate = 1.0f;

	List<GameObject> Charm_List = new List<GameObject>();	// enemies carrying a charm

	protected override void OnHit(GameObject target)
	{
		AddCharm(target);
	}

	/// <summary>A charm on the enemy (a GameActor or BossActor) that a shot hit.</summary>
	public void AddCharm(GameObject target)
	{
		if (null != target && !Charm_List.Contains(target))
			Charm_List.Add(target);
	}

	public void ExplosionCharm()
	{
		float damage = GetSkillBaseDamage() * Charm_Damage_Rate;
		foreach (GameObject target in Charm_List)
		{
			if (null == target)
				continue;
			GameActor actor = target.GetComponent<GameActor>();
			if (null != actor)
			{
				actor.OnDamage(damage, actor.transform.position, false);
				continue;
			}
			BossActor boss = target.GetComponent<BossActor>();
			if (null != boss)
				boss.OnDamage(damage, boss.transform.position, false);
		}
		Charm_List.Clear();
	}

	public void RemoveAllCharm()
	{
		Charm_List.Clear();
	}
}
