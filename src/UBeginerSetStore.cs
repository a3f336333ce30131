using UnityEngine;

public class UBeginerSetStore : MonoBehaviour { }
