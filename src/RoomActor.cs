using UnityEngine;

/// <summary>
/// A door of the map (Door01..DoorNN), driven by RoomManager: KNOCK for the given ms, OPEN (Animator
/// bool "Open" set; it stays open) and CLOSE (the bool cleared; closing for the given ms). A timed
/// state goes back to NONE, the closed door at rest. Times run in Update with Time.deltaTime.
/// </summary>
public class RoomActor : MonoBehaviour
{
	public bool IsEditorMode;			///< placed in the map editor: no timed changes; RoomManager.Init clears it
	public LampActor Lamp;				///< the lamp beside the door, if any (RoomManager.Init)

	eState Current_State = eState.NONE;
	float Remain_Time = -1.0f;			// ms until NONE; negative when the state lasts
	Animator Anim;

	void Update()
	{
		if (IsEditorMode || Remain_Time < 0)
			return;
		Remain_Time -= Time.deltaTime * 1000.0f;
		if (Remain_Time <= 0)
		{
			Remain_Time = -1.0f;
			Current_State = eState.NONE;
			GetAnim().SetInteger("State", (int)Current_State);
		}
	}

	/// <summary>OPEN, CLOSE or KNOCK; ms is how long a KNOCK or CLOSE lasts (0: OPEN lasts).</summary>
	public void ChangeState(eState state, int ms)
	{
		Current_State = state;
		Remain_Time = (ms > 0) ? ms : -1.0f;

		Animator anim = GetAnim();
		if (eState.OPEN == state)
			anim.SetBool("Open", true);
		else if (eState.CLOSE == state)
			anim.SetBool("Open", false);
		anim.SetInteger("State", (int)state);
	}

	public eState GetCurrentState()
	{
		return Current_State;
	}

	/// <summary>The door's Animator; one is added when the model has none.</summary>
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
}
