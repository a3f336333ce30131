// Stand-in for NGUI's UIGrid: lays its active children out in cells, in child order, rightwards
// from its origin on one line.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour {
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
			Vector3 pos = list[i].localPosition;
			pos.x = cellWidth * i;
			pos.y = 0f;
			list[i].localPosition = pos;
		}
	}
}
