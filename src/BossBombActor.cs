using UnityEngine;

/// <summary>
/// Marks a boss's bomb minion (a GameActor prefab): its minimap marker shows the bomb sprites
/// (UMiniMapActor).
/// </summary>
public class BossBombActor : MonoBehaviour
{
}
