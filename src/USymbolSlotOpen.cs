using UnityEngine;

public class USymbolSlotOpen : MonoBehaviour { }
