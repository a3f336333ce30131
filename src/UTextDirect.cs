using UnityEngine;

/// <summary>A number label (gold, score) that counts up or down to the value it is given over direct_time.</summary>
public class UTextDirect : MonoBehaviour
{
	public float direct_time = 0.5f;

	UILabel Label = null;
	int From_Value = 0;
	int To_Value = 0;
	int Current_Value = 0;
	float Elapsed_Time = 0.0f;
	bool bDirect = false;

	void Awake()
	{
		Label = GetComponent<UILabel>();
	}

	public void SetValue(int value)
	{
		From_Value = Current_Value;
		To_Value = value;
		Elapsed_Time = 0.0f;
		bDirect = true;

		if (direct_time <= 0.0f)
			Show(To_Value);
	}

	void Update()
	{
		if (false == bDirect)
			return;

		// NGUI's real time, so the count goes on while the game is paused.
		Elapsed_Time += RealTime.deltaTime;
		float rate = Mathf.Clamp01(Elapsed_Time / direct_time);
		Show((int)(From_Value + (To_Value - From_Value) * rate));
	}

	void Show(int value)
	{
		Current_Value = value;
		if (value == To_Value)
			bDirect = false;
		Global.UISetLabelText(Label, Global.IntToComaString(value));
	}
}
