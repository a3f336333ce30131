// Stand-in for NGUI's UIButton: a click (the OnClick message the host delivers) runs what the scene
// or the prefab wired to it. A button takes clicks while it is enabled and its collider is.
using System.Collections.Generic;
using UnityEngine;

public class UIButton : MonoBehaviour {
	public List<EventDelegate> onClick = new List<EventDelegate>();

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

	void OnClick() {
		if (isEnabled)
			EventDelegate.Execute(onClick);
	}
}
