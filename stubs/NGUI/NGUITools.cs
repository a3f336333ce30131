// Stand-in for NGUI's NGUITools (an asset-store UI plug-in): the helpers the scripts call.
using UnityEngine;

public static class NGUITools {
	/// <summary>Instantiates prefab under parent, on the parent's layer.</summary>
	public static GameObject AddChild(GameObject parent, GameObject prefab) {
		GameObject go = (GameObject)Object.Instantiate(prefab);
		if (parent != null) {
			go.transform.parent = parent.transform;
			go.layer = parent.layer;
		}
		go.transform.localPosition = Vector3.zero;
		go.transform.localRotation = Quaternion.identity;
		go.transform.localScale = Vector3.one;
		return go;
	}

	public static void SetActive(GameObject go, bool state) {
		if (go != null)
			go.SetActive(state);
	}

	/// <summary>Active in the hierarchy; false for null.</summary>
	public static bool GetActive(GameObject go) {
		return go != null && go.activeInHierarchy;
	}

	/// <summary>Destroys at the end of the frame; a GameObject leaves its parent at once, so a grid no longer counts it.</summary>
	public static void Destroy(Object obj) {
		if (obj == null)
			return;
		if (obj is GameObject)
			((GameObject)obj).transform.parent = null;
		Object.Destroy(obj);
	}

	/// <summary>The camera that draws that layer: the main camera if it does, else the first other that does.</summary>
	public static Camera FindCameraForLayer(int layer) {
		int mask = 1 << layer;
		Camera main = Camera.main;
		if (main != null && (main.cullingMask & mask) != 0)
			return main;
		foreach (Camera cam in Camera.all) {
			if ((cam.cullingMask & mask) != 0)
				return cam;
		}
		return null;
	}
}
