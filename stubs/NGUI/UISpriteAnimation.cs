// Stand-in for NGUI's UISpriteAnimation: plays the atlas sprites whose names start with
// namePrefix on the sprite beside it. There is no atlas here, so it keeps the prefix only.
using UnityEngine;

public class UISpriteAnimation : MonoBehaviour {
	private string mPrefix = "";

	public string namePrefix {
		get { return mPrefix; }
		set { mPrefix = value ?? ""; }
	}
}
