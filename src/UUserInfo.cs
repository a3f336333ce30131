using UnityEngine;

public class UUserInfo : MonoBehaviour { }
