// The engine stand-in's own entry (not a Unity API): the host example and the tests run frames
// through it, and it keeps the scene's objects, the messages, invokes and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class EngineLoop {
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> pendingDestroy = new List<Object>();
		internal static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
		internal static readonly List<KeyValuePair<float, Object>> delayedDestroy = new List<KeyValuePair<float, Object>>();
		internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static string pendingLevel;
		private static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		internal class Invocation {
			public string method;
			public float at;
			public float repeat;
		}

		/// <summary>Runs one frame of deltaTime seconds: Start, Update, invokes, coroutines, LateUpdate, then destroys.</summary>
		public static void Frame(float deltaTime) {
			Time.frameCount++;
			Time.realtimeSinceStartup += deltaTime;
			Time.unscaledDeltaTime = deltaTime;
			Time.deltaTime = deltaTime * Time.timeScale;
			Time.time += Time.deltaTime;

			List<MonoBehaviour> live = Behaviours();
			foreach (MonoBehaviour mb in live) {
				if (!mb.started && Runs(mb)) {
					mb.started = true;
					Call(mb, "Start", null);
				}
			}
			foreach (MonoBehaviour mb in live) {
				if (mb.started && Runs(mb))
					Call(mb, "Update", null);
			}
			// as in Unity, invokes go on when the object is deactivated (coroutines stop)
			foreach (MonoBehaviour mb in Behaviours(true)) {
				foreach (Invocation inv in mb.invocations.ToArray()) {
					if (mb.destroyed || inv.at > Time.time || !mb.invocations.Contains(inv))
						continue;
					if (inv.repeat < 0)
						mb.invocations.Remove(inv);
					else
						inv.at += Math.Max(inv.repeat, 0.0001f);
					// A name with no method is skipped silently, unlike Unity, which logs that the
					// invoke could not be called.
					Call(mb, inv.method, null);
				}
			}
			foreach (MonoBehaviour mb in live) {
				foreach (Coroutine co in mb.coroutines.ToArray()) {
					if (mb.destroyed || co.done || co.lastFrame == Time.frameCount || Time.time < co.waitUntil)
						continue;
					if (co.waitFor != null && !co.waitFor.done)
						continue;
					co.waitFor = null;
					Step(co);
				}
			}
			foreach (MonoBehaviour mb in live) {
				if (mb.started && Runs(mb))
					Call(mb, "LateUpdate", null);
			}
			foreach (KeyValuePair<float, Object> d in delayedDestroy.ToArray()) {
				if (d.Key <= Time.time) {
					delayedDestroy.Remove(d);
					pendingDestroy.Add(d.Value);
				}
			}
			while (pendingDestroy.Count > 0) {
				Object[] list = pendingDestroy.ToArray();
				pendingDestroy.Clear();
				foreach (Object o in list)
					DestroyNow(o);
			}
			if (pendingLevel != null)
				LoadLevelNow();
		}

		/// <summary>Registers what Application.LoadLevel(name) runs to build that scene's objects.</summary>
		public static void RegisterScene(string name, Action load) {
			scenes[name] = load;
		}

		/// <summary>At the end of the frame: destroys the root objects not kept by DontDestroyOnLoad, then builds the scene.</summary>
		private static void LoadLevelNow() {
			string level = pendingLevel;
			pendingLevel = null;
			// An unregistered name still destroys these objects before the lookup throws and is
			// logged, unlike Unity, which logs an error and keeps the current scene.
			foreach (GameObject go in objects.ToArray()) {
				if (!go.destroyed && go.transform.parent == null && !go.dontDestroyOnLoad)
					DestroyNow(go);
			}
			Debug.Log("LoadLevel " + level);
			try {
				scenes[level]();
			} catch (Exception e) {
				Debug.LogException(e);
			}
		}

		/// <summary>Runs count frames of deltaTime seconds each.</summary>
		public static void Run(int count, float deltaTime) {
			for (int i = 0; i < count; i++)
				Frame(deltaTime);
		}

		/// <summary>The scene's root objects, in the order they were made.</summary>
		public static GameObject[] Roots() {
			return objects.FindAll(go => !go.destroyed && go.transform.parent == null).ToArray();
		}

		/// <summary>Registers what Resources.Load gives for path; a GameObject becomes an asset, outside the scene.</summary>
		public static void RegisterResource(string path, Object asset) {
			if (asset is GameObject)
				MakeAsset((GameObject)asset);
			resources[path] = asset;
		}

		/// <summary>Destroys the scene's objects; empties the resources and the clock.</summary>
		public static void Reset() {
			foreach (GameObject go in objects) {
				go.destroyed = true;
				foreach (Component c in go.components)
					c.destroyed = true;
			}
			objects.Clear();
			pendingDestroy.Clear();
			delayedDestroy.Clear();
			resources.Clear();
			scenes.Clear();
			pendingLevel = null;
			Time.time = Time.deltaTime = Time.unscaledDeltaTime = Time.realtimeSinceStartup = 0f;
			Time.timeScale = 1f;
			Time.frameCount = 0;
		}

		internal static void MakeAsset(GameObject go) {
			go.isAsset = true;
			objects.Remove(go);
		}

		private static bool Runs(MonoBehaviour mb) {
			return !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy;
		}

		private static List<MonoBehaviour> Behaviours(bool inactive = false) {
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray()) {
				if (go.destroyed || !(inactive || go.activeInHierarchy))
					continue;
				foreach (Component c in go.components.ToArray()) {
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb != null && mb.awoken && !mb.destroyed)
						list.Add(mb);
				}
			}
			return list;
		}

		internal static void Awaken(Component c) {
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null || mb.awoken)
				return;
			mb.awoken = true;
			Call(mb, "Awake", null);
			if (mb.enabled && Runs(mb))
				Call(mb, "OnEnable", null);
		}

		internal static void ActiveChanged(GameObject go, bool active) {
			foreach (Component c in go.components.ToArray()) {
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null || mb.destroyed)
					continue;
				if (active && !mb.awoken) {
					Awaken(mb);
				} else if (mb.awoken && mb.enabled) {
					if (!active)
						mb.StopAllCoroutines();
					Call(mb, active ? "OnEnable" : "OnDisable", null);
				}
			}
			foreach (Transform child in go.transform.Children()) {
				if (child.gameObject.activeSelf)
					ActiveChanged(child.gameObject, active);
			}
		}

		internal static void DestroyNow(Object obj) {
			if (obj.destroyed)
				return;
			GameObject go = obj as GameObject;
			if (go != null) {
				foreach (Transform child in go.transform.Children())
					DestroyNow(child.gameObject);
				foreach (Component c in go.components.ToArray())
					DestroyNow(c);
				go.destroyed = true;
				go.transform.SetParent(null);
				objects.Remove(go);
			} else if (obj is Component) {
				Component c = (Component)obj;
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && mb.awoken) {
					if (mb.enabled && mb.gameObject.activeInHierarchy)
						Call(mb, "OnDisable", null);
					Call(mb, "OnDestroy", null);
					mb.StopAllCoroutines();
					mb.invocations.Clear();
				}
				c.destroyed = true;
				if (!(c is Transform))
					c.gameObject.components.Remove(c);
			} else {
				obj.destroyed = true;
			}
		}

		private static MethodInfo Find(Type type, string name) {
			string key = type.FullName + ":" + name;
			MethodInfo m;
			if (methods.TryGetValue(key, out m))
				return m;
			for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType) {
				foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (mi.Name == name && mi.GetParameters().Length <= 1) {
						m = mi;
						break;
					}
				}
			}
			methods[key] = m;
			return m;
		}

		/// <summary>Calls a message by name; an exception it throws goes to the log. False when there is no such method.</summary>
		internal static bool Call(MonoBehaviour mb, string name, object value) {
			MethodInfo m = Find(mb.GetType(), name);
			if (m == null)
				return false;
			object result = Invoke(mb, name, value);
			if (result is IEnumerator && !mb.destroyed)
				mb.StartCoroutine((IEnumerator)result);
			return true;
		}

		internal static object Invoke(MonoBehaviour mb, string name, object value) {
			MethodInfo m = Find(mb.GetType(), name);
			if (m == null)
				return null;
			try {
				return m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { value });
			} catch (TargetInvocationException e) {
				Debug.LogException(e.InnerException);
				return null;
			} catch (ArgumentException e) {
				Debug.LogError(mb.GetType().Name + "." + name + ": " + e.Message);
				return null;
			}
		}

		/// <summary>Advances a coroutine to its next yield.</summary>
		internal static void Step(Coroutine co) {
			co.lastFrame = Time.frameCount;
			while (!co.done) {
				IEnumerator top = co.stack.Peek();
				bool moved;
				try {
					moved = top.MoveNext();
				} catch (Exception e) {
					Debug.LogException(e);
					moved = false;
					co.stack.Clear();
				}
				if (!moved) {
					if (co.stack.Count > 0)
						co.stack.Pop();
					if (co.stack.Count == 0) {
						co.done = true;
						co.owner.coroutines.Remove(co);
					}
					continue;
				}
				object current = top.Current;
				if (current is IEnumerator) {
					co.stack.Push((IEnumerator)current);
					continue;
				}
				// WaitForEndOfFrame is treated like yield null and resumes next frame, unlike
				// Unity, which resumes at the end of the same frame.
				if (current is WaitForSeconds)
					co.waitUntil = Time.time + ((WaitForSeconds)current).seconds;
				else if (current is Coroutine)
					co.waitFor = (Coroutine)current;
				return;
			}
		}
	}
}
