// Stand-in for NGUI's NGUITools (an asset-store UI plug-in): the helpers the scripts call.
using UnityEngine;

public static class NGUITools {
	/// <summary>Instantiates prefab under parent, on the parent's layer.</summary>
	public static GameObject AddChild(GameObject parent, GameObject prefab) {
		GameObject go = (GameObject)Object.Instantiate(prefab);
		go.name = prefab.name;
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
}
