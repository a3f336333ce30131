using UnityEngine;

public class UBroadcastMessageList : MonoBehaviour { }
