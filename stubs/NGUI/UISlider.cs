// Stand-in for NGUI's UISlider (a progress bar): a value from 0 to 1 and the widget that shows it.
using UnityEngine;

public class UISlider : MonoBehaviour {
	private float mValue = 1f;

	/// <summary>The bar's fill widget, set in the scene.</summary>
	public UIWidget foregroundWidget;

	public float value {
		get { return mValue; }
		set { mValue = Mathf.Clamp01(value); }
	}
}
