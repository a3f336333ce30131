using UnityEngine;

/// <summary>
/// The player's pet (GameStageManager.Pet_Actor): follows the player unless SkipUpdate holds it, and
/// every Attack_Interval hits the closest target (GameActorManager.GetCloseTargetActor) for its
/// row's Dmg.
/// </summary>
public class PetActor : MonoBehaviour
{
	/// <summary>Set while the field is frozen (a boss entrance).</summary>
	public bool SkipUpdate = false;

	/// <summary>Where the pet keeps to, from the player.</summary>
	public Vector3 Offset = new Vector3(-1.0f, 1.0f, 0.0f);

	public float Attack_Interval = 1.5f;	///< seconds

	float Attack_Wait;

	void Update()
	{
		if (SkipUpdate)
			return;

		PlayerActor player = Global.PlayerActor();
		if (null == player)
			return;

		transform.position = player.transform.position + Offset;
		if ((Attack_Wait -= Time.deltaTime) <= 0)
			Attack();
	}

	void Attack()
	{
		GameStageManager stage = GameStageManager.Get;
		DBC_Attribute_Pet pet = Global.AttributeInfo.Selected_Pet_Attribute;
		if (null == stage || stage.gameOver || null == stage.WaveMng || null == stage.WaveMng.actorMng || null == pet)
			return;
		GameObject target = stage.WaveMng.actorMng.GetCloseTargetActor(transform.position, null);
		if (null == target)
			return;
		target.GetComponent<GameActor>().OnDamage(pet.Dmg, target.transform.position, true);
		Attack_Wait = Attack_Interval;
	}
}
