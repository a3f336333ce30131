using UnityEngine;

public class USymbolMolderDlg : MonoBehaviour { }
