using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The player's character in the stage (Global.PlayerActor()). It walks along x between the main
/// camera's children "PlayerStartPosition" and "PlayerEndPostion" while the camera follows between
/// MoveCamera.FirstPosition and LastPosition (UJoystick, UMoveButton, SetMove); damage lowers
/// Global.AttributeInfo.HP. Unless held (ShotSkip, MoveSkip) it shoots the enemy in front of it
/// (GameActorManager.GetFrontActor) every Shot_Interval for GetBaseDamage, a weapon magazine at a
/// time (UReload shows it); a full special gauge starts its special skill (OnSpecialMode).
/// </summary>
public class PlayerActor : MonoBehaviour
{
	public enum State
	{
		STAND,
		MOVE,
		DIE
	}

	public DBC_Attribute_Char Attribute;	///< the selected character unless the prefab sets one
	public float Move_Speed = 5.0f;		///< walking to a SetMove target, units a second
	public float Shot_Interval = 0.3f;	///< seconds between shots
	public float Shot_Range = 1.5f;		///< a shot reaches this far along x

	public bool imortal;				///< takes no damage (a boss entrance)
	public float ImortalTime;			///< seconds it still takes no damage
	public bool MoveSkip;				///< cannot walk
	public bool ShotSkip;				///< cannot shoot
	public bool Is_Relay_Player;		///< a relay (party) stage's next character
	public bool bSpecialMode;			///< the special gauge's mode is on

	float Move_Rate = 1.0f;
	Animator Anim;
	State Current_State = State.STAND;
	bool bAutoMove;
	float Move_Target_X;
	int Shot_Count;						// shots fired from the magazine
	float Shot_Wait;					// seconds to the next shot (or the end of the reload)
	float Special_Time;					// seconds of special mode left

	void Awake()
	{
		if (null == Attribute)
			Attribute = Global.AttributeInfo.Selected_Character_Attribute;
	}

	void Update()
	{
		if (ImortalTime > 0)
			ImortalTime = Mathf.Max(0, ImortalTime - Time.deltaTime);
		if (bAutoMove)
			UpdateAutoMove();
		if (bSpecialMode && (Special_Time -= Time.deltaTime) <= 0)
			bSpecialMode = false;
		if (!ShotSkip && !MoveSkip && (Shot_Wait -= Time.deltaTime) <= 0)
			Shot();
	}

	/// <summary>
	/// Shoots the first enemy in front, with the fire sound; the reload gauge shows the share of the
	/// magazine used, and an empty magazine reloads over the weapon's Reload_Time (ms).
	/// </summary>
	void Shot()
	{
		GameStageManager stage = GameStageManager.Get;
		if (null == stage || stage.gameOver || null == stage.WaveMng || null == stage.WaveMng.actorMng)
			return;
		List<GameObject> targets = stage.WaveMng.actorMng.GetFrontActor(transform.position, Shot_Range);
		if (0 == targets.Count)
			return;

		GameObject target = targets[0];
		GameActor actor = target.GetComponent<GameActor>();
		if (null != actor)
			actor.OnDamage(GetBaseDamage(), target.transform.position, true);
		else
			target.GetComponent<BossActor>().OnDamage(GetBaseDamage(), target.transform.position, true);
		OnHit(target);
		if (null != Attribute && !string.IsNullOrEmpty(Attribute.Fire_Sound))
			GameSoundManager.Get.Play(Attribute.Fire_Sound, false);

		Shot_Wait = Shot_Interval;
		DBC_Attribute_Weapon weapon = GetWeapon();
		if (null == weapon || weapon.Bullet_Count <= 0)
			return;
		GameObject root = GameObject.Find("UIGameRoot");
		UReload reload = (null != root) ? root.GetComponentInChildren<UReload>() : null;
		if (++Shot_Count < weapon.Bullet_Count)
		{
			if (null != reload)
				reload.OnShotReload((float)Shot_Count / weapon.Bullet_Count);
			return;
		}
		Shot_Count = 0;
		Shot_Wait = weapon.Reload_Time / 1000.0f;
		if (null != reload)
			reload.OnReload(Shot_Wait);
		if (null != Attribute && !string.IsNullOrEmpty(Attribute.Reload_Sound))
			GameSoundManager.Get.Play(Attribute.Reload_Sound, false);
	}

	/// <summary>A shot has hit target (a GameActor or BossActor).</summary>
	protected virtual void OnHit(GameObject target)
	{
	}

	/// <summary>The full special gauge: the character's Special_Skill, special mode for its Skill_ContinueTime.</summary>
	public void OnSpecialMode()
	{
		DBC_Attribute_Skill skill = (null != Attribute) ? DBC_Attribute_Skill.GetById(Attribute.Special_Skill) : null;
		PlayerSkill player_skill = GetComponent<PlayerSkill>();
		if (bSpecialMode || null == skill || null == player_skill)
			return;
		bSpecialMode = true;
		Special_Time = skill.Skill_ContinueTime / 1000.0f;
		player_skill.OnSkill(skill.ID, transform.position);
	}

	/// <summary>
	/// The move rate: the player's way over the camera's. The player walks from the start mark with
	/// the camera at its first position to the end mark with the camera at its last; the marks move
	/// with the camera. 1 when there is no range.
	/// </summary>
	public void CalcRate()
	{
		Move_Rate = 1.0f;
		if (null == Camera.main)
			return;
		MoveCamera camera = Camera.main.GetComponent<MoveCamera>();
		GameObject start = Global.GetChild(Camera.main.gameObject, "PlayerStartPosition");
		GameObject end = Global.GetChild(Camera.main.gameObject, "PlayerEndPostion");
		if (null == camera || null == start || null == end)
			return;
		float cam_range = camera.LastPosition.x - camera.FirstPosition.x;
		if (cam_range <= 0)
			return;
		float player_range = cam_range + (end.transform.position.x - start.transform.position.x);
		Move_Rate = player_range / cam_range;
	}

	/// <summary>How far the player moves for each unit the camera moves (its step / rate = the camera's).</summary>
	public float GetMoveRate()
	{
		return Move_Rate;
	}

	/// <summary>The model's Animator; one is added when the model has none.</summary>
	public Animator GetAnim()
	{
		if (null == Anim)
		{
			Anim = GetComponentInChildren<Animator>();
			if (null == Anim)
				Anim = gameObject.AddComponent<Animator>();
		}
		return Anim;
	}

	public void SetAni(State state)
	{
		Current_State = state;
		GetAnim().SetInteger("State", (int)state);
	}

	public void Stand()
	{
		bAutoMove = false;
		if (State.DIE != Current_State)
			SetAni(State.STAND);
	}

	/// <summary>Walks to pos.x (clamped to the camera's range), the camera going there with the player.</summary>
	public void SetMove(Vector3 pos)
	{
		MoveCamera camera = (null != Camera.main) ? Camera.main.GetComponent<MoveCamera>() : null;
		if (null == camera)
			return;
		// the player stands in the middle of the camera's stop, within a shot of its door
		Move_Target_X = Mathf.Clamp(pos.x, camera.FirstPosition.x, camera.LastPosition.x);
		bAutoMove = true;
	}

	void UpdateAutoMove()
	{
		if (MoveSkip || null == Camera.main)
		{
			Stand();
			return;
		}
		Vector3 pos = transform.position, cam_pos = Camera.main.transform.position;
		float dx = Move_Target_X - pos.x, cam_dx = Move_Target_X - cam_pos.x;
		float way = Mathf.Max(Mathf.Abs(dx), Mathf.Abs(cam_dx));
		float step = Move_Speed * Time.deltaTime;
		bool arrive = way <= step;
		// the player and the camera each go their share of the way, arriving together
		float share = arrive ? 1.0f : step / way;
		pos.x += dx * share;
		transform.position = pos;
		cam_pos.x += cam_dx * share;
		Camera.main.transform.position = cam_pos;

		if (arrive)
		{
			Stand();
			return;
		}
		GetAnim().SetFloat("Dir", (dx > 0) ? 1.0f : -1.0f);
		SetAni(State.MOVE);
	}

	/// <summary>Lowers Global.AttributeInfo.HP (not while imortal); at 0 it can neither walk nor shoot.</summary>
	public void OnDamage(int damage)
	{
		if (imortal || ImortalTime > 0 || damage <= 0 || State.DIE == Current_State)
			return;

		Global.AttributeInfo.HP = Mathf.Max(0, Global.AttributeInfo.HP - damage);
		Global.AttributeInfo.UpdateHP();

		if (null != Attribute && !string.IsNullOrEmpty(Attribute.Gethit_Sound))
			GameSoundManager.Get.Play(Attribute.Gethit_Sound, false);

		if (Global.AttributeInfo.HP <= 0)
		{
			bAutoMove = false;
			MoveSkip = true;
			ShotSkip = true;
			SetAni(State.DIE);
			SceneGame scene = Global.GetSceneGame();
			if (null != scene)
				scene.OnPlayerDie();
		}
	}

	/// <summary>The shot's damage: GetSkillBaseDamage plus the Attack buffs (PlayerSkill).</summary>
	public int GetBaseDamage()
	{
		int damage = GetSkillBaseDamage();
		PlayerSkill skill = GetComponent<PlayerSkill>();
		if (null != skill && null != skill.buff_info)
			damage += (int)skill.buff_info.GetBuffValue(Type_SkillFactor.Attack);
		return damage;
	}

	/// <summary>
	/// The damage skills scale: the character's Damage plus its weapon's (Global.AttributeInfo's,
	/// else the character's basic weapon).
	/// </summary>
	public int GetSkillBaseDamage()
	{
		if (null == Attribute)
			return 0;
		int damage = Attribute.Damage;
		DBC_Attribute_Weapon weapon = GetWeapon();
		if (null != weapon)
			damage += weapon.Damage;
		return damage;
	}

	DBC_Attribute_Weapon GetWeapon()
	{
		DBC_Attribute_Weapon weapon = Global.AttributeInfo.Player_Weapon;
		if (null == weapon && null != Attribute)
			weapon = DBC_Attribute_Weapon.GetById(Attribute.Client_BasicWeapon);
		return weapon;
	}

	public bool IsSpecialMode()
	{
		return bSpecialMode;
	}
}
