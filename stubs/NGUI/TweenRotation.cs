// Stand-in for NGUI's TweenRotation: tweens the local rotation between two sets of euler angles.
using UnityEngine;

public class TweenRotation : UITweener {
	public Vector3 from;
	public Vector3 to;

	public Quaternion value {
		get { return transform.localRotation; }
		set { transform.localRotation = value; }
	}

	protected override void Apply(float factor) {
		value = Quaternion.Euler(from + (to - from) * factor);
	}
}
