using UnityEngine;

public class USetup : MonoBehaviour { }
