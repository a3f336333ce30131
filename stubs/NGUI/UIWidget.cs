// Stand-in for NGUI's UIWidget (an asset-store UI plug-in): the base of the drawn widgets. Nothing
// is drawn; a widget keeps its colour, size and depth.
using UnityEngine;

public class UIWidget : MonoBehaviour {
	public Color color { get; set; } = Color.white;
	public int width { get; set; } = 100;
	public int height { get; set; } = 100;
	public int depth { get; set; }

	/// <summary>The colour's alpha, 0 to 1.</summary>
	public float alpha {
		get { return color.a; }
		set { Color c = color; c.a = Mathf.Clamp01(value); color = c; }
	}

	/// <summary>Sizes the widget to its art's pixels; there is no art here, so the size stays.</summary>
	public virtual void MakePixelPerfect() {
	}
}
