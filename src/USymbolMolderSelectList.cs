using UnityEngine;

public class USymbolMolderSelectList : MonoBehaviour { }
