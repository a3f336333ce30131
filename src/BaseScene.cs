using UnityEngine;

/// <summary>Base of the scene classes.</summary>
public class BaseScene : MonoBehaviour
{
}
