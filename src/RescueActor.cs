using UnityEngine;

/// <summary>
/// Marks a rescue child's prefab (NPCSpawnData.HalloweenChild): its GameActor waits at one of the
/// map's child positions (RoomManager.GetChildPos), and skills spare it (PlayerSkill).
/// </summary>
public class RescueActor : MonoBehaviour
{
}
