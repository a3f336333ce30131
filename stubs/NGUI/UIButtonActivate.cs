// Stand-in for NGUI's UIButtonActivate: a click sets the target object active (or inactive).
using UnityEngine;

public class UIButtonActivate : MonoBehaviour {
	public GameObject target;
	public bool state = true;

	void OnClick() {
		NGUITools.SetActive(target, state);
	}
}
