/// <summary>
/// One state of an actor's state machine: the state it stands for, and the timed change to a
/// next state that it holds, if any. Times are in ms.
/// </summary>
public class FSMState<T>
{
	public T Owner;
	public eState State;

	eState Next_State = eState.NONE;
	float Remain_Time = -1.0f;		// ms until Next_State; negative when none is pending

	public FSMState(T owner, eState state)
	{
		Owner = owner;
		State = state;
	}

	/// <summary>Moves on to next in ms.</summary>
	public void SetNextState(eState next, int ms)
	{
		Next_State = next;
		Remain_Time = ms < 0 ? 0 : ms;
	}

	public void ClearNextState()
	{
		Remain_Time = -1.0f;
	}

	public eState GetNextState()
	{
		return Next_State;
	}

	/// <summary>Ms until the state moves on (rounded up), negative when no change is pending.</summary>
	public int GetRemainNextStateTime()
	{
		if (Remain_Time < 0)
			return -1;
		return UnityEngine.Mathf.CeilToInt(Remain_Time);
	}

	/// <summary>Puts the pending change off by ms.</summary>
	public void Delay(float ms)
	{
		if (Remain_Time >= 0)
			Remain_Time += ms;
	}

	/// <summary>Scales the time left (0.5 halves it).</summary>
	public void Scale(float rate)
	{
		if (Remain_Time >= 0)
			Remain_Time *= rate;
	}

	/// <summary>Counts ms down; true once when the pending change is due (it is then cleared).</summary>
	public bool Tick(float ms)
	{
		if (Remain_Time < 0)
			return false;
		Remain_Time -= ms;
		if (Remain_Time > 0)
			return false;
		Remain_Time = -1.0f;
		return true;
	}
}
