using UnityEngine;

public class UMinimapDoor : MonoBehaviour {

	public int	DoorIndex = 0;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Forwards the tapped door index to the stage manager.
	/// </summary>
	void OnSelectMinimapDoor()
	{
		GameStageManager.Get.OnMiniMapSelectMoveRoom(DoorIndex);
	}
}
