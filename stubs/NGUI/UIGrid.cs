// Stand-in for NGUI's UIGrid: lays its active children out in cells, in child order, from its
// origin: rightwards then down (Horizontal) or down then rightwards (Vertical), maxPerLine to a
// line (0: one line).
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour {
	public enum Arrangement {
		Horizontal,
		Vertical
	}

	public Arrangement arrangement = Arrangement.Horizontal;
	public int maxPerLine = 0;
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	/// <summary>Set to lay the children out on the grid's next Update.</summary>
	public bool repositionNow = false;

	void Start() {
		Reposition();
	}

	void Update() {
		if (repositionNow)
			Reposition();
	}

	/// <summary>Places the children now; inactive ones and ones destroyed this frame take no cell.</summary>
	public void Reposition() {
		repositionNow = false;
		List<Transform> list = new List<Transform>();
		foreach (Transform child in transform) {
			if (child.gameObject.activeSelf && !EngineLoop.pendingDestroy.Contains(child.gameObject))
				list.Add(child);
		}
		for (int i = 0; i < list.Count; i++) {
			int along = maxPerLine > 0 ? i % maxPerLine : i;
			int across = maxPerLine > 0 ? i / maxPerLine : 0;
			Vector3 pos = list[i].localPosition;
			if (arrangement == Arrangement.Horizontal) {
				pos.x = cellWidth * along;
				pos.y = -cellHeight * across;
			} else {
				pos.x = cellWidth * across;
				pos.y = -cellHeight * along;
			}
			list[i].localPosition = pos;
		}
	}
}
