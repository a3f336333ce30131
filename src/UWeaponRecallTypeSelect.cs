using UnityEngine;

public class UWeaponRecallTypeSelect : MonoBehaviour { }
