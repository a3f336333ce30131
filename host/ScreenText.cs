// Stands in for the renderer: prints what the screen shows, as text. For each active root object
// (or under one object), every active label's text, sprite name (with its fill where below 1),
// slider value (where below 1) and toggle state, one a line with its path.
using System;
using System.Globalization;
using UnityEngine;

public static class ScreenText {
	public static void Print(GameObject under) {
		if (under != null) {
			Print(under, Path(under.transform.parent));
			return;
		}
		foreach (GameObject root in EngineLoop.Roots())
			Print(root, "");
	}

	static void Print(GameObject go, string parent) {
		if (!go.activeInHierarchy)
			return;
		string path = parent + "/" + go.name;
		UILabel label = go.GetComponent<UILabel>();
		if (label != null && label.enabled && label.text != "")
			Console.WriteLine("? " + path + " \"" + label.text + "\"");
		UISprite sprite = go.GetComponent<UISprite>();
		if (sprite != null && sprite.enabled && sprite.spriteName != "")
			Console.WriteLine("? " + path + " [" + sprite.spriteName + (sprite.fillAmount < 1f ? " " + Number(sprite.fillAmount) : "") + "]");
		UISlider slider = go.GetComponent<UISlider>();
		if (slider != null && slider.value < 1f)
			Console.WriteLine("? " + path + " [slider " + Number(slider.value) + "]");
		UIToggle toggle = go.GetComponent<UIToggle>();
		if (toggle != null)
			Console.WriteLine("? " + path + (toggle.value ? " (on)" : " (off)"));
		foreach (Transform child in go.transform)
			Print(child.gameObject, path);
	}

	static string Path(Transform t) {
		return t == null ? "" : Path(t.parent) + "/" + t.gameObject.name;
	}

	static string Number(float value) {
		return value.ToString("0.##", CultureInfo.InvariantCulture);
	}
}
