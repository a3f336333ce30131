using UnityEngine;

/// <summary>
/// A fence (barricade) of the map. RoomManager.Init shows it when the fence store item is taken
/// into the stage and gives it the map's hit effect and sound (MapInfo).
/// </summary>
public class FenceActor : MonoBehaviour
{
	public string Hit_Effect;		///< effect where it is hit
	public string Hit_Sound;		///< sound when it is hit

	public void Init(bool enable)
	{
		gameObject.SetActive(enable);
	}
}
