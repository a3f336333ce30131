// The host's input: each line of standard input is a button press, a key typed, the phone
// platform's message, or a look at the screen.
//   Object Method [argument]   SendMessage to that active object; the argument is converted to the
//                              receiving method's parameter type (bool, int, float, "x,y" for a
//                              Vector2, an object's name or path for a GameObject, else a string);
//                              OnClick and OnPress do not reach an object whose collider is off
//   = Object TEXT              types TEXT into that input's label, as the keyboard would
//   ? [Object]                 prints what the screen shows (under that object)
// An object is a name or a path ("/Root/Child", as GameObject.Find takes it); NAME#N is the N-th
// active object of that name in scene order (1-based), also inside a path.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public static class InputLine {
	/// <summary>An argument that is not of the method's parameter type: nothing is sent.</summary>
	static readonly object NotConverted = new object();

	/// <summary>Carries out one line; false when it only looked at the screen.</summary>
	public static bool Run(string line) {
		string[] words = line.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return false;
		if (words[0] == "?") {
			GameObject under = words.Length > 1 ? Lookup(line.Substring(1).Trim()) : null;
			if (words.Length > 1 && under == null)
				Debug.LogError("No active object " + line.Substring(1).Trim());
			else
				ScreenText.Print(under);
			return false;
		}
		if (words.Length < 2)
			return false;
		Debug.Log("> " + line);
		GameObject target = Lookup(words[words[0] == "=" ? 1 : 0]);
		if (target == null) {
			Debug.LogError("No active object " + words[words[0] == "=" ? 1 : 0]);
		} else if (words[0] == "=") {
			UILabel label = target.GetComponentInChildren<UILabel>();
			if (label != null)
				label.text = words.Length > 2 ? words[2] : "";
		} else if ((words[1] == "OnClick" || words[1] == "OnPress") && target.collider != null && !target.collider.enabled) {
			// NGUI's camera gives no click or press to an object whose collider is off
		} else {
			object argument = words.Length > 2 ? Argument(target, words[1], words[2]) : null;
			if (argument != NotConverted)
				target.SendMessage(words[1], argument);
		}
		return true;
	}

	/// <summary>The active object at a name or path, NAME#N picking the N-th of that name; or null.</summary>
	public static GameObject Lookup(string path) {
		List<GameObject> pool = new List<GameObject>();
		foreach (GameObject root in EngineLoop.Roots()) {
			if (path.StartsWith("/"))
				pool.Add(root);
			else
				AddTree(root, pool);
		}
		return Resolve(pool, path.TrimStart('/').Split('/'), 0);
	}

	static void AddTree(GameObject go, List<GameObject> list) {
		list.Add(go);
		foreach (Transform child in go.transform)
			AddTree(child.gameObject, list);
	}

	static GameObject Resolve(IEnumerable<GameObject> pool, string[] parts, int index) {
		string name = parts[index];
		int hash = name.LastIndexOf('#'), nth = 0, seen = 0;
		if (hash > 0 && int.TryParse(name.Substring(hash + 1), out nth))
			name = name.Substring(0, hash);
		foreach (GameObject go in pool) {
			if (go.name != name || !go.activeInHierarchy || (nth > 0 && ++seen != nth))
				continue;
			List<GameObject> children = new List<GameObject>();
			foreach (Transform child in go.transform)
				children.Add(child.gameObject);
			GameObject found = index + 1 == parts.Length ? go : Resolve(children, parts, index + 1);
			if (found != null || nth > 0)
				return found;
		}
		return null;
	}

	/// <summary>The argument as the parameter type of the first component's method of that name.</summary>
	static object Argument(GameObject target, string method, string text) {
		foreach (MonoBehaviour mb in target.GetComponents<MonoBehaviour>()) {
			for (Type t = mb.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType) {
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (m.Name == method && m.GetParameters().Length == 1)
						return Convert(m.GetParameters()[0].ParameterType, text);
				}
			}
		}
		return text;
	}

	static object Convert(Type type, string text) {
		try {
			if (type == typeof(bool))
				return bool.Parse(text);
			if (type == typeof(int))
				return int.Parse(text, CultureInfo.InvariantCulture);
			if (type == typeof(float))
				return float.Parse(text, CultureInfo.InvariantCulture);
			if (type == typeof(Vector2)) {
				string[] xy = text.Split(',');
				return new Vector2(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
			}
		} catch (Exception) {
			Debug.LogError("Not a " + type.Name + ": " + text);
			return NotConverted;
		}
		if (type == typeof(GameObject))
			return Lookup(text);
		return text;
	}
}
