using UnityEngine;

/// <summary>
/// The player's character in the stage (Global.PlayerActor()). It walks along x between the main
/// camera's children "PlayerStartPosition" and "PlayerEndPostion" while the camera follows between
/// MoveCamera.FirstPosition and LastPosition (UJoystick, UMoveButton, SetMove); damage lowers
/// Global.AttributeInfo.HP.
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

	/// <summary>Walks until the camera stands at pos.x (clamped to its range), the camera following.</summary>
	public void SetMove(Vector3 pos)
	{
		MoveCamera camera = (null != Camera.main) ? Camera.main.GetComponent<MoveCamera>() : null;
		if (null == camera)
			return;
		float cam_x = Mathf.Clamp(pos.x, camera.FirstPosition.x, camera.LastPosition.x);
		// the player's place for that camera place, by the same rate as the walk
		Move_Target_X = transform.position.x + (cam_x - Camera.main.transform.position.x) * Move_Rate;
		bAutoMove = true;
	}

	void UpdateAutoMove()
	{
		if (MoveSkip || null == Camera.main)
		{
			Stand();
			return;
		}
		float dx = Move_Target_X - transform.position.x;
		float step = Move_Speed * Time.deltaTime;
		bool arrive = Mathf.Abs(dx) <= step;
		if (!arrive)
			dx = (dx > 0) ? step : -step;

		Vector3 pos = transform.position;
		pos.x += dx;
		transform.position = pos;

		MoveCamera camera = Camera.main.GetComponent<MoveCamera>();
		if (null != camera)
		{
			Vector3 cam_pos = Camera.main.transform.position;
			cam_pos.x = Mathf.Clamp(cam_pos.x + dx / Move_Rate, camera.FirstPosition.x, camera.LastPosition.x);
			Camera.main.transform.position = cam_pos;
		}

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
		DBC_Attribute_Weapon weapon = Global.AttributeInfo.Player_Weapon;
		if (null == weapon)
			weapon = DBC_Attribute_Weapon.GetById(Attribute.Client_BasicWeapon);
		if (null != weapon)
			damage += weapon.Damage;
		return damage;
	}

	public bool IsSpecialMode()
	{
		return bSpecialMode;
	}
}
