using UnityEngine;

public class UMailListNew : MonoBehaviour { }
