using UnityEngine;

public class UWeaponInfoDlg : MonoBehaviour { }
