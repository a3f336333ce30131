using UnityEngine;

/// <summary>
/// On the main camera: the range it moves in along x (FirstPosition..LastPosition, from the first
/// and last door: RoomManager.InitCameraPosition) and its shake (DoShake). bInit is set once the
/// range is known; the walk controls move the camera only then.
/// </summary>
public class MoveCamera : MonoBehaviour
{
	public Vector3 FirstPosition;
	public Vector3 LastPosition;
	public bool bInit;

	public float Shake_Time = 0.3f;		///< seconds
	public float Shake_Range = 0.1f;	///< units up and down

	float Shake_Remain;
	float Shake_Offset;					// y moved by the shake this frame

	/// <summary>Brings the camera into its range along x (its height and depth kept); no shake.</summary>
	public void InitializeCamera()
	{
		Vector3 pos = transform.position;
		pos.y -= Shake_Offset;
		pos.x = Mathf.Clamp(pos.x, FirstPosition.x, LastPosition.x);
		transform.position = pos;
		Shake_Offset = 0;
		Shake_Remain = 0;
	}

	public void DoShake()
	{
		Shake_Remain = Shake_Time;
	}

	// After the walk controls moved it in Update; the shake is on y, so x keeps to the range.
	void LateUpdate()
	{
		if (0 == Shake_Offset && Shake_Remain <= 0)
			return;
		Vector3 pos = transform.position;
		pos.y -= Shake_Offset;
		Shake_Offset = 0;
		if (Shake_Remain > 0)
		{
			Shake_Remain -= Time.deltaTime;
			if (Shake_Remain > 0)
			{
				Shake_Offset = Random.Range(-Shake_Range, Shake_Range);
				pos.y += Shake_Offset;
			}
		}
		transform.position = pos;
	}
}
