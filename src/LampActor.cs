using UnityEngine;

/// <summary>
/// The lamp beside a door; RoomManager.Init hands it to the door's RoomActor.
/// </summary>
public class LampActor : MonoBehaviour
{
}
