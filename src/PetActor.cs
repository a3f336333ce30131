using UnityEngine;

/// <summary>The player's pet (GameStageManager.Pet_Actor): follows the player unless SkipUpdate holds it.</summary>
public class PetActor : MonoBehaviour
{
	/// <summary>Set while the field is frozen (a boss entrance).</summary>
	public bool SkipUpdate = false;

	/// <summary>Where the pet keeps to, from the player.</summary>
	public Vector3 Offset = new Vector3(-1.0f, 1.0f, 0.0f);

	void Update()
	{
		if (SkipUpdate)
			return;

		PlayerActor player = Global.PlayerActor();
		if (null == player)
			return;

		transform.position = player.transform.position + Offset;
	}
}
