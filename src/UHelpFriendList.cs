using UnityEngine;

public class UHelpFriendList : MonoBehaviour { }
