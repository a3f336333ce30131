using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A boss, on a pooled prefab (GameActorManager.SpawnBoss). It enters (SPAWN, which pauses the
/// wave clock), then STANDs and every Attack_Interval ATTACKs the player with its Attribute_Boss
/// Damage. Damage lowers its HP (Attribute_Boss.HP) and its Boss_UI gauge; at 0 it DIEs and IsEnd
/// turns true Die_Time later. A boss of a wave releases the field frozen for its entrance
/// (GameActorManager.OnSkipActor) when the entrance ends. Times are in ms, run in Update.
/// </summary>
public class BossActor : MonoBehaviour
{
	public int Spawn_Time = 3000;		///< entrance, ms
	public int Attack_Interval = 3000;	///< STAND between attacks, ms
	public int Attack_Time = 1000;		///< ATTACK until the hit, ms
	public int Die_Time = 2000;			///< DIE until it is removed, ms

	public Animator Anim;				///< the model's Animator (found in Init when not set)
	public DBC_Attribute_Boss Attribute_Boss;
	public UBossUI Boss_UI;				///< its HP gauge
	public bool IsSpawInWave;			///< spawned by a wave entry: counted toward the clear
	public bool IsSecondBoss;			///< the companion boss (WithBossID)
	public bool bSkipFSM;				///< frozen while another boss enters

	public float CurrentHP;
	public float MaxHP = 1;

	/// <summary>The clones it has summoned; they are hit like the boss.</summary>
	public List<BossActor> Boss_Clones = new List<BossActor>();

	public bool IsEnd { get { return bEnd; } }
	public bool IsTransparentAttack { get { return eState.SPAWN != Current_State && eState.DIE != Current_State && !bEnd; } }

	eState Current_State = eState.NONE;
	eState Pre_State = eState.NONE;		// the state a stun returns to
	FSMState<BossActor> Course;			// the timed change of its course
	FSMState<BossActor> Stun;			// the end of a stun
	float Stop_Time;					// ms
	bool bEnd;
	bool bRender;

	void Update()
	{
		if (bEnd || eState.NONE == Current_State)
			return;

		float ms = Time.deltaTime * 1000.0f;
		if (Stop_Time > 0)
		{
			Stop_Time = Mathf.Max(0, Stop_Time - ms);
			if (0 == Stop_Time && null != Anim && !bSkipFSM)
				Anim.speed = 1;
			return;
		}
		if (bSkipFSM)
			return;

		if (eState.STUN == Current_State)
		{
			if (Stun.Tick(ms))
			{
				Current_State = Pre_State;
				SetAniState();
			}
			return;
		}

		if (Course.Tick(ms))
		{
			if (eState.ATTACK == Current_State)
				Attack();
			eState next = Course.GetNextState();
			if (eState.NONE == next)
			{
				bEnd = true;
				return;
			}
			if (eState.SPAWN == Current_State && IsSpawInWave)
				ReleaseField();
			ChangeState(next);
		}
	}

	/// <summary>Takes its HP from Attribute_Boss (a row without HP gives 1) and enters.</summary>
	public void Init()
	{
		if (null == Anim)
			Anim = GetComponentInChildren<Animator>();
		if (null != Anim)
			Anim.speed = 1;

		Course = new FSMState<BossActor>(this, eState.NONE);
		Stun = new FSMState<BossActor>(this, eState.STUN);
		Boss_Clones.Clear();
		bEnd = false;
		bSkipFSM = false;
		Stop_Time = 0;
		bRender = true;

		MaxHP = 1;
		if (null != Attribute_Boss && Attribute_Boss.HP > 0)
			MaxHP = Attribute_Boss.HP;
		CurrentHP = MaxHP;

		ChangeState(eState.SPAWN);
	}

	void ChangeState(eState state)
	{
		Current_State = state;
		Course.ClearNextState();
		switch (state)
		{
			case eState.SPAWN:
				Course.SetNextState(eState.STAND, Spawn_Time);
				break;
			case eState.STAND:
				Course.SetNextState(eState.ATTACK, Attack_Interval);
				break;
			case eState.ATTACK:
				if (null != Attribute_Boss)
					PlaySound(Attribute_Boss.AttackSound01);
				Course.SetNextState(eState.STAND, Attack_Time);
				break;
			case eState.DIE:
				if (null != Attribute_Boss)
					PlaySound(Attribute_Boss.Death_Sound);
				Course.SetNextState(eState.NONE, Die_Time);
				break;
		}
		SetAniState();
	}

	void Attack()
	{
		PlayerActor player = Global.PlayerActor();
		if (null != player)
			player.OnDamage((null != Attribute_Boss && Attribute_Boss.Damage > 0) ? Attribute_Boss.Damage : 1);
	}

	/// <summary>Ends the freeze that its entrance put on the field.</summary>
	void ReleaseField()
	{
		GameStageManager stage = GameStageManager.Get;
		if (null != stage && null != stage.WaveMng && null != stage.WaveMng.actorMng)
			stage.WaveMng.actorMng.OnSkipActor(false, this);
	}

	void SetAniState()
	{
		if (null != Anim)
			Anim.SetInteger("State", (int)Current_State);
	}

	void PlaySound(string name)
	{
		if (!string.IsNullOrEmpty(name))
			GameSoundManager.Get.Play(name, false);
	}

	bool IsAlive()
	{
		return !bEnd && null != Course && CurrentHP > 0 && eState.NONE != Current_State && eState.DIE != Current_State;
	}

	public eState GetCurrentState()
	{
		return Current_State;
	}

	public bool IsRender()
	{
		return bRender;
	}

	public List<BossActor> GetBossClone()
	{
		return Boss_Clones;
	}

	/// <summary>bDirect: hit by a shot (plays the hit sound); false for skills that hit everyone.</summary>
	public void OnDamage(float damage, Vector3 pos, bool bDirect)
	{
		if (!IsAlive())
			return;
		CurrentHP = Mathf.Max(0, CurrentHP - damage);
		if (bDirect && null != Attribute_Boss)
			PlaySound(Attribute_Boss.Hit_Sound);
		if (null != Boss_UI)
			Boss_UI.SetRate(CurrentHP / MaxHP);
		if (CurrentHP <= 0)
			ChangeState(eState.DIE);
	}

	/// <summary>Stunned for ms; then it goes on where it was.</summary>
	public void OnStun(int time)
	{
		if (!IsAlive())
			return;
		if (eState.STUN == Current_State)
		{
			if (Stun.GetRemainNextStateTime() < time)
				Stun.SetNextState(Pre_State, time);
			return;
		}
		Pre_State = Current_State;
		Current_State = eState.STUN;
		Stun.SetNextState(Pre_State, time);
		SetAniState();
	}

	/// <summary>Stopped (its animation too) for ms.</summary>
	public void OnStop(int time)
	{
		if (!IsAlive())
			return;
		Stop_Time = Mathf.Max(Stop_Time, time);
		if (null != Anim)
			Anim.speed = 0;
	}

	/// <summary>Before it goes back to the pool: nothing pending, its gauge given back or hidden.</summary>
	public void DestroyActor()
	{
		if (null != Course)
			Course.ClearNextState();
		if (null != Stun)
			Stun.ClearNextState();
		Current_State = eState.NONE;
		Stop_Time = 0;
		bRender = false;
		if (null != Anim)
			Anim.speed = 1;

		if (null != Boss_UI)
		{
			// a wave boss carries its own gauge from the item pool; a stage boss uses a panel of the UI
			if (IsSpawInWave && null != GamePoolManager.Get.GameItemPool && GamePoolManager.Get.GameItemPool.IsSpawned(Boss_UI.transform))
				GamePoolManager.Get.GameItemPool.Despawn(Boss_UI.transform);
			else
				Boss_UI.SetEnable(false);
			Boss_UI.ParentBoss = null;
			Boss_UI = null;
		}
	}
}
