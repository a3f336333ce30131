// Stand-in for NGUI's UICenterOnChild: on a scrolled list's grid, brings the child nearest the
// clip centre of the panel above it to that centre (at once; NGUI springs there).
using UnityEngine;

public class UICenterOnChild : MonoBehaviour {
	/// <summary>The child last centred, or null.</summary>
	public GameObject centeredObject { get; private set; }

	public void Recenter() {
		UIPanel panel = null;
		for (Transform t = transform; t != null && panel == null; t = t.parent)
			panel = t.GetComponent<UIPanel>();
		centeredObject = null;
		if (panel == null)
			return;
		Vector4 clip = panel.finalClipRegion;
		Vector3 centre = panel.transform.position + new Vector3(clip.x, clip.y, 0f);
		Transform nearest = null;
		float best = float.MaxValue;
		foreach (Transform child in transform) {
			if (!child.gameObject.activeInHierarchy)
				continue;
			Vector3 d = child.position - centre;
			float dist = d.x * d.x + d.y * d.y;
			if (dist < best) {
				best = dist;
				nearest = child;
			}
		}
		if (nearest == null)
			return;
		// Moves the panel one way and its clip the other, so the child lands in the clip's centre.
		Vector3 offset = nearest.position - centre;
		offset.z = 0f;
		panel.transform.localPosition -= offset;
		panel.clipOffset += new Vector2(offset.x, offset.y);
		centeredObject = nearest.gameObject;
	}
}
