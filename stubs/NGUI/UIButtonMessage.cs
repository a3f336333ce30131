// Stand-in for NGUI's UIButtonMessage: a click sends functionName to the target object, with the
// clicked button as the argument; a button whose collider is off takes no click.
using UnityEngine;

public class UIButtonMessage : MonoBehaviour {
	public GameObject target;
	public string functionName;

	void OnClick() {
		if (target != null && (collider == null || collider.enabled))
			target.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
	}
}
