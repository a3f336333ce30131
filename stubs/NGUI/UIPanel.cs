// Stand-in for NGUI's UIPanel: the widgets' container, with a clip region for scrolled lists.
// Nothing is drawn; the panel keeps its alpha, depth and clipping.
using UnityEngine;

public class UIPanel : MonoBehaviour {
	private float mAlpha = 1f;

	public int depth { get; set; }

	/// <summary>0 to 1, applied to the widgets under the panel.</summary>
	public float alpha {
		get { return mAlpha; }
		set { mAlpha = Mathf.Clamp01(value); }
	}

	/// <summary>The clip region set in the scene, in the panel's space: centre x, y and size z (width), w (height).</summary>
	public Vector4 baseClipRegion { get; set; }

	/// <summary>How far the content has scrolled; it moves the clip region's centre.</summary>
	public Vector2 clipOffset { get; set; }

	/// <summary>The clip region as drawn: baseClipRegion with its centre moved by clipOffset.</summary>
	public Vector4 finalClipRegion {
		get {
			Vector4 r = baseClipRegion;
			r.x += clipOffset.x;
			r.y += clipOffset.y;
			return r;
		}
	}

	/// <summary>Rebuilds the panel's drawing after a change; the scripts call it directly. Nothing to rebuild here.</summary>
	public void Update() {
	}
}
