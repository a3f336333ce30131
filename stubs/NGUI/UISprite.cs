// Stand-in for NGUI's UISprite: a widget showing one sprite of an atlas, named by spriteName.
using UnityEngine;

public class UISprite : UIWidget {
	private float mFillAmount = 1f;

	public string spriteName { get; set; } = "";

	/// <summary>How much of a filled sprite shows, 0 to 1.</summary>
	public float fillAmount {
		get { return mFillAmount; }
		set { mFillAmount = Mathf.Clamp01(value); }
	}
}
