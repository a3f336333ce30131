using UnityEngine;
using Protocol;

/// <summary>
/// Empty slot component with no behaviour of its own.
/// </summary>
public class USymbolSlot : MonoBehaviour {

	// Use this for initialization
    void Start()
    {
    }

	// Update is called once per frame
	void Update () {
	
	}
}
