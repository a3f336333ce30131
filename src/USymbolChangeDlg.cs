using UnityEngine;

public class USymbolChangeDlg : MonoBehaviour { }
