using UnityEngine;

public class USymbolChangeSlotDlg : MonoBehaviour { }
