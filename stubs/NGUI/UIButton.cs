// Stand-in for NGUI's UIButton: the scene wires a click to a message on a script, which the host
// delivers. A button takes clicks while it is enabled and its collider is.
using UnityEngine;

public class UIButton : MonoBehaviour {
	/// <summary>Turning it off turns off its collider (the button itself when it has none), so it takes no click.</summary>
	public bool isEnabled {
		get { return enabled && (collider == null || collider.enabled); }
		set {
			if (collider != null)
				collider.enabled = value;
			else
				enabled = value;
		}
	}
}
