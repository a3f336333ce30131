using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// An enemy of the waves, on a pooled prefab (GameActorManager.SpawActor). It is spawned unseen at
/// its room's door and runs its course: SPAWN (on the way, for its Approach_Time), APPEAR (at the
/// door), KNOCK (on the door; STAND while another one knocks there), OPEN (the door opens, it can be
/// shot), ATTACK (one hit on the player, which puts the stage in fury), CLOSE (it leaves and the
/// door closes). Shot down it DIEs and drops its ability's items (and a key it carries) as pickups.
/// An actor without SpawnData (a rescue child) only STANDs until it is shot. IsEnd is true once it
/// has left or died. Times are in ms and run in Update with Time.deltaTime.
/// </summary>
public class GameActor : MonoBehaviour
{
	public int Appear_Time = 500;		///< APPEAR, ms
	public int Knock_Time = 2000;		///< KNOCK, ms
	public int Open_Time = 500;			///< OPEN until it attacks, ms
	public int Attack_Time = 1000;		///< ATTACK until the hit, ms
	public int Close_Time = 500;		///< CLOSE until it has left, ms
	public int Die_Time = 1000;			///< DIE until it is removed, ms
	public float Slow_Rate = 0.5f;		///< pace while slowed
	public string Drop_Prefab = "IngameItem";	///< the pickup effect a drop spawns (UGoldGetEffect)

	// Set by GameActorManager on spawn.
	public NPCSpawnData SpawnData;
	public int RoomIndex;				///< 1-based door, 0 for none
	public int Stand_Type;				///< standing animation (Animator int "Stand")
	public bool IsDropKey;				///< a key is credited when it is shot down
	public bool bSkipFSM;				///< frozen while a boss enters (GameActorManager.OnSkipActor)
	public string Weithertips;			///< speech balloon texts
	public string Tips;

	public float CurrentHP;
	public bool IsTransparentAttack;	///< can be shot (the door is open)

	/// <summary>Frozen: stopped (OnStop) or skipped; its minimap marker waits too.</summary>
	public bool bStopAni { get { return Stop_Time > 0 || bSkipFSM; } }

	NPCData Attribute_NPC;
	Animator Anim;
	bool bRender;
	bool bEnd;
	bool bFast;
	float Stop_Time;					// ms
	float Slow_Time;					// ms

	// One FSMState a state. The NONE entry is the course timer: the timed change from SPAWN, APPEAR,
	// KNOCK, OPEN, ATTACK, CLOSE and DIE. It waits while the actor is stunned, stopped or skipped;
	// the STUN entry times the stun.
	Dictionary<eState, FSMState<GameActor>> States;
	eState Current_State = eState.NONE;
	eState Pre_State = eState.NONE;		// the state a stun returns to

	void Update()
	{
		if (bEnd || eState.NONE == Current_State)
			return;

		float ms = Time.deltaTime * 1000.0f;
		if (Slow_Time > 0)
			Slow_Time = Mathf.Max(0, Slow_Time - ms);
		if (Stop_Time > 0)
		{
			Stop_Time = Mathf.Max(0, Stop_Time - ms);
			UpdateAnimSpeed();
			return;
		}
		UpdateAnimSpeed();
		if (bSkipFSM)
			return;

		if (eState.STUN == Current_State)
		{
			if (States[eState.STUN].Tick(ms))
			{
				Current_State = Pre_State;
				SetAniState();
			}
			return;
		}

		if (eState.STAND == Current_State)
		{
			UpdateStand();
			return;
		}

		FSMState<GameActor> course = States[eState.NONE];
		if (course.Tick(ms))
		{
			if (eState.ATTACK == Current_State)
				Attack();
			eState next = course.GetNextState();
			if (eState.NONE == next)
			{
				// left or died
				bEnd = true;
				return;
			}
			ChangeState(next);
		}
	}

	/// <summary>Takes the ability, AI and HP of a spawn; the manager then sets the spawn's fields.</summary>
	public void SetAttributeNpc(NPCData data)
	{
		Attribute_NPC = data;
		// a pooled actor keeps the fields of its last spawn
		SpawnData = null;
		RoomIndex = 0;
		Stand_Type = 0;
		IsDropKey = false;
		Weithertips = null;
		Tips = null;
		bFast = false;
		CurrentHP = (null != data) ? data.MaxHP : 1;
	}

	/// <summary>Starts the course: SPAWN for a spawned enemy, STAND for a rescue child.</summary>
	public void Init()
	{
		States = new Dictionary<eState, FSMState<GameActor>>();
		foreach (eState s in System.Enum.GetValues(typeof(eState)))
		{
			States[s] = new FSMState<GameActor>(this, s);
		}
		Anim = GetComponentInChildren<Animator>();

		bEnd = false;
		bSkipFSM = false;
		Stop_Time = 0;
		Slow_Time = 0;
		IsTransparentAttack = false;
		if (null != Attribute_NPC)
			CurrentHP = Attribute_NPC.MaxHP;

		if (null != SpawnData)
		{
			ChangeState(eState.SPAWN);
			return;
		}

		// a rescue child waits at one of the map's child positions
		if (null != GetComponent<RescueActor>())
		{
			RoomManager room = GetRoomManager();
			if (null != room)
				transform.position = room.GetChildPos();
		}
		IsTransparentAttack = true;
		ChangeState(eState.STAND);
	}

	void ChangeState(eState state)
	{
		FSMState<GameActor> course = States[eState.NONE];
		course.ClearNextState();
		Current_State = state;

		switch (state)
		{
			case eState.SPAWN:
				SetMeshRenderEnable(false);
				int approach = SpawnData.Approach_Time;
				course.SetNextState(eState.APPEAR, bFast ? approach / 2 : approach);
				break;
			case eState.APPEAR:
				SetMeshRenderEnable(true);
				course.SetNextState(eState.KNOCK, PhaseTime(Appear_Time));
				break;
			case eState.KNOCK:
				{
					RoomManager room = GetRoomManager();
					// an open door needs no knock; another one knocking there is waited for
					if (null != room && room.IsOpened(RoomIndex))
					{
						ChangeState(eState.OPEN);
						return;
					}
					if (IsOtherKnocking())
					{
						ChangeState(eState.STAND);
						return;
					}
					int knock = PhaseTime(Knock_Time);
					if (null != room)
						room.KnockDoor(RoomIndex, knock);
					course.SetNextState(eState.OPEN, knock);
				}
				break;
			case eState.OPEN:
				{
					RoomManager room = GetRoomManager();
					if (null != room)
						room.OpenDoor(RoomIndex);
					IsTransparentAttack = true;
					course.SetNextState(eState.ATTACK, PhaseTime(Open_Time));
				}
				break;
			case eState.ATTACK:
				course.SetNextState(eState.CLOSE, PhaseTime(Attack_Time));
				break;
			case eState.CLOSE:
				// it goes back through the door
				IsTransparentAttack = false;
				SetMeshRenderEnable(false);
				ReleaseDoor();
				course.SetNextState(eState.NONE, PhaseTime(Close_Time));
				break;
			case eState.DIE:
				IsTransparentAttack = false;
				if (null != Attribute_NPC)
					PlaySound(Attribute_NPC.Death_Sound);
				if (IsDropKey)
				{
					IsDropKey = false;
					int key = (int)Type_Item.SummonKey;
					Drop(DBC_Attribute_IngameItem.First(d => d.Item_Type == key));
				}
				if (null != Attribute_NPC && null != Attribute_NPC.Ability)
				{
					Drop(DBC_Attribute_IngameItem.GetById(Attribute_NPC.Ability.Drop_Item01));
					Drop(DBC_Attribute_IngameItem.GetById(Attribute_NPC.Ability.Drop_Item02));
				}
				ReleaseDoor();
				course.SetNextState(eState.NONE, Die_Time);
				break;
			case eState.STAND:
				if (null != Anim)
					Anim.SetInteger("Stand", Stand_Type);
				break;
		}
		SetAniState();
	}

	/// <summary>Waits at the door: goes in when it is open, knocks when nobody else does.</summary>
	void UpdateStand()
	{
		if (null == SpawnData)
			return;
		RoomManager room = GetRoomManager();
		if (null != room && room.IsOpened(RoomIndex))
			ChangeState(eState.OPEN);
		else if (!IsOtherKnocking())
			ChangeState(eState.KNOCK);
	}

	/// <summary>One hit on the player at the end of ATTACK.</summary>
	void Attack()
	{
		PlayerActor player = Global.PlayerActor();
		if (null != player && null != Attribute_NPC)
			player.OnDamage(Attribute_NPC.Damage);
		// one that gets in puts the stage in fury: the ones on the way hurry too
		GameActorManager manager = GetActorManager();
		if (null == manager || manager.bFuryMode)
			return;
		manager.OnFuryMode();
		foreach (GameActor actor in manager.GetAllActors())
			actor.OnFast();
		manager.OnFastMinmapActor();
	}

	/// <summary>A pickup of that in-game item, flying from here to its place in the UI.</summary>
	void Drop(DBC_Attribute_IngameItem item)
	{
		GameObject pickup = (null != item) ? GameParticleManager.Get.Spawner(Drop_Prefab, transform.position) : null;
		if (null != pickup)
			pickup.GetComponent<UGoldGetEffect>().Init(item);
	}

	/// <summary>Closes its door unless another actor is still in it.</summary>
	void ReleaseDoor()
	{
		if (null == SpawnData || 0 == RoomIndex)
			return;
		RoomManager room = GetRoomManager();
		if (null == room || !room.IsOpened(RoomIndex))
			return;
		GameActorManager manager = GetActorManager();
		if (null != manager)
		{
			foreach (GameActor other in manager.GetDoorActors(RoomIndex))
			{
				if (other == this || other.IsEnd())
					continue;
				eState s = other.GetCurrentState();
				if (eState.OPEN == s || eState.ATTACK == s)
					return;
			}
		}
		room.CloseDoor(RoomIndex);
	}

	bool IsOtherKnocking()
	{
		GameActorManager manager = GetActorManager();
		return null != manager && manager.IsOtherActor(this);
	}

	int PhaseTime(int ms)
	{
		return bFast ? ms / 2 : ms;
	}

	RoomManager GetRoomManager()
	{
		GameStageManager stage = GameStageManager.Get;
		return (null != stage) ? stage.RoomMng : null;
	}

	GameActorManager GetActorManager()
	{
		GameStageManager stage = GameStageManager.Get;
		if (null == stage || null == stage.WaveMng)
			return null;
		return stage.WaveMng.actorMng;
	}

	void SetAniState()
	{
		if (null != Anim)
			Anim.SetInteger("State", (int)Current_State);
	}

	void UpdateAnimSpeed()
	{
		if (null == Anim)
			return;
		if (bStopAni)
			Anim.speed = 0;
		else if (Slow_Time > 0)
			Anim.speed = Slow_Rate;
		else
			Anim.speed = bFast ? 2 : 1;
	}

	void PlaySound(string name)
	{
		if (!string.IsNullOrEmpty(name))
			GameSoundManager.Get.Play(name, false);
	}

	public bool IsEnd()
	{
		return bEnd;
	}

	/// <summary>Whether it is drawn; it is spawned hidden and shows from APPEAR.</summary>
	public bool IsRender()
	{
		return bRender;
	}

	public void SetMeshRenderEnable(bool enable)
	{
		bRender = enable;
	}

	public eState GetCurrentState()
	{
		return Current_State;
	}

	/// <summary>The state machine's entry of that state (NONE: the course timer), null before Init.</summary>
	public FSMState<GameActor> GetState(eState state)
	{
		FSMState<GameActor> ret = null;
		if (null != States)
			States.TryGetValue(state, out ret);
		return ret;
	}

	bool IsAlive()
	{
		return !bEnd && null != States && CurrentHP > 0
			&& eState.NONE != Current_State && eState.DIE != Current_State && eState.CLOSE != Current_State;
	}

	/// <summary>bDirect: hit by a shot (plays the hit sound); false for skills that hit everyone.</summary>
	public void OnDamage(float damage, Vector3 pos, bool bDirect)
	{
		if (!IsAlive())
			return;
		CurrentHP -= damage;
		if (bDirect && null != Attribute_NPC)
			PlaySound(Attribute_NPC.Hit_Sound);
		if (CurrentHP <= 0)
		{
			CurrentHP = 0;
			ChangeState(eState.DIE);
		}
	}

	/// <summary>Stunned for ms; then it goes on where it was.</summary>
	public void OnStun(int time)
	{
		if (!IsAlive())
			return;
		FSMState<GameActor> stun = States[eState.STUN];
		if (eState.STUN == Current_State)
		{
			if (stun.GetRemainNextStateTime() < time)
				stun.SetNextState(Pre_State, time);
			return;
		}
		Pre_State = Current_State;
		Current_State = eState.STUN;
		stun.SetNextState(Pre_State, time);
		SetAniState();
	}

	/// <summary>Slowed for time ms (bSlow), which puts its course off; false ends the slow.</summary>
	public void OnSlow(float time, bool bSlow)
	{
		if (!IsAlive())
			return;
		if (!bSlow)
		{
			Slow_Time = 0;
			return;
		}
		Slow_Time = Mathf.Max(Slow_Time, time);
		States[eState.NONE].Delay(time * (1.0f - Slow_Rate));
	}

	/// <summary>Stopped for time ms.</summary>
	public void OnStop(float time)
	{
		if (!IsAlive())
			return;
		Stop_Time = Mathf.Max(Stop_Time, time);
	}

	/// <summary>Fury: twice the pace from now on.</summary>
	public void OnFast()
	{
		if (bFast || !IsAlive())
			return;
		bFast = true;
		States[eState.NONE].Scale(0.5f);
	}

	/// <summary>Stops it before it goes back to the pool (or the stage ends): hidden, nothing pending.</summary>
	public void DestroyActor()
	{
		StopCourse();
		SetMeshRenderEnable(false);
		bSkipFSM = false;
		if (null != Anim)
			Anim.speed = 1;
	}

	/// <summary>The stage is over: it does nothing more (and is not counted as ended).</summary>
	public void GameOver()
	{
		StopCourse();
	}

	void StopCourse()
	{
		if (null != States)
		{
			foreach (FSMState<GameActor> s in States.Values)
				s.ClearNextState();
		}
		Current_State = eState.NONE;
		Stop_Time = 0;
		Slow_Time = 0;
		IsTransparentAttack = false;
	}
}
