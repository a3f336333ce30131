using UnityEngine;

/// <summary>
/// A friend's character called in to help (UCallFriend, prefab "Prefabs/Player/AI_Player"): after
/// Init it shoots the nearest enemy that can be shot every Shot_Interval seconds, for its
/// character's Damage plus its weapon's, and leaves once EndTime seconds have passed.
/// </summary>
public class PlayerAI : MonoBehaviour
{
	public float Shot_Interval = 1.0f;	///< seconds

	public string FriendName;
	public DBC_Attribute_Char Friend_Character_Data;
	public int Weapon_ID;
	public float EndTime;				///< seconds it stays

	bool bInit;
	float Elapsed_Time;
	float Shot_Time;

	public void Init()
	{
		bInit = true;
		Elapsed_Time = 0;
		Shot_Time = 0;
	}

	void Update()
	{
		if (!bInit)
			return;

		Elapsed_Time += Time.deltaTime;
		if (Elapsed_Time >= EndTime)
		{
			bInit = false;
			Destroy(gameObject);
			return;
		}

		Shot_Time += Time.deltaTime;
		if (Shot_Time < Shot_Interval)
			return;
		Shot_Time = 0;
		Shot();
	}

	void Shot()
	{
		GameStageManager stage = GameStageManager.Get;
		if (null == stage || null == stage.WaveMng || null == stage.WaveMng.actorMng)
			return;
		GameActor target = stage.WaveMng.actorMng.GetCloseActor(transform.position, null);
		if (null != target)
			target.OnDamage(GetDamage(), target.transform.position, true);
	}

	int GetDamage()
	{
		if (null == Friend_Character_Data)
			return 0;
		int damage = Friend_Character_Data.Damage;
		DBC_Attribute_Weapon weapon = DBC_Attribute_Weapon.GetById(0 != Weapon_ID ? Weapon_ID : Friend_Character_Data.Client_BasicWeapon);
		if (null != weapon)
			damage += weapon.Damage;
		return damage;
	}
}
