// Stand-in for the Unity engine's GameObject: the object tree node that holds components.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		private Transform _transform;
		private bool _activeSelf = true;
		internal bool isAsset;
		internal bool dontDestroyOnLoad;

		public GameObject() : this("New Game Object") {
		}

		public GameObject(string name) {
			this.name = name;
			_transform = new Transform();
			_transform.Attach(this);
			components.Add(_transform);
			EngineLoop.objects.Add(this);
		}

		public Transform transform { get { return _transform; } }
		public GameObject gameObject { get { return this; } }
		/// <summary>
		/// Any int is accepted, unlike Unity, which allows only layers 0 to 31.
		/// </summary>
		public int layer { get; set; }
		/// <summary>
		/// An untagged object gives null and any string is accepted, unlike Unity, which gives
		/// "Untagged" and throws for an undefined tag.
		/// </summary>
		public string tag { get; set; }
		public bool activeSelf { get { return _activeSelf; } }

		public bool activeInHierarchy {
			get { return _activeSelf && (transform.parent == null ? !isAsset : transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>Unity 4's deprecated flag: reads activeInHierarchy, writes SetActive.</summary>
		public bool active {
			get { return activeInHierarchy; }
			set { SetActive(value); }
		}

		// Unity 4 shortcuts to the first component of the kind, or null.
		public Collider collider { get { return GetComponent<Collider>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

		public void SetActive(bool value) {
			if (value == _activeSelf)
				return;
			bool wasActive = activeInHierarchy;
			_activeSelf = value;
			if (wasActive != activeInHierarchy)
				EngineLoop.ActiveChanged(this, !wasActive);
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type) {
			Component c = (Component)Activator.CreateInstance(type, true);
			c.Attach(this);
			components.Add(c);
			if (activeInHierarchy)
				EngineLoop.Awaken(c);
			return c;
		}

		public T GetComponent<T>() {
			return (T)(object)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type) {
			foreach (Component c in components) {
				if (!c.destroyed && type.IsInstanceOfType(c))
					return c;
			}
			return null;
		}

		public Component GetComponent(string type) {
			foreach (Component c in components) {
				if (!c.destroyed && c.GetType().Name == type)
					return c;
			}
			return null;
		}

		public T[] GetComponents<T>() {
			List<T> list = new List<T>();
			foreach (Component c in components) {
				if (!c.destroyed && c is T)
					list.Add((T)(object)c);
			}
			return list.ToArray();
		}

		public T GetComponentInChildren<T>() {
			return GetComponentInChildren<T>(false);
		}

		public T GetComponentInChildren<T>(bool includeInactive) {
			T[] all = GetComponentsInChildren<T>(includeInactive);
			return all.Length > 0 ? all[0] : default(T);
		}

		public T[] GetComponentsInChildren<T>() {
			return GetComponentsInChildren<T>(false);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive) {
			List<T> list = new List<T>();
			Collect(this, includeInactive, list);
			return list.ToArray();
		}

		private static void Collect<T>(GameObject go, bool includeInactive, List<T> list) {
			if (!includeInactive && !go.activeInHierarchy)
				return;
			list.AddRange(go.GetComponents<T>());
			foreach (Transform child in go.transform)
				Collect(child.gameObject, includeInactive, list);
		}

		/// <summary>Calls the named method on every component of this object; inactive objects get no message.</summary>
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			if (!activeInHierarchy)
				return;
			bool received = false;
			foreach (Component c in components.ToArray()) {
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && !mb.destroyed && EngineLoop.Call(mb, methodName, value))
					received = true;
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver on " + name);
		}

		public void SendMessage(string methodName, SendMessageOptions options) {
			SendMessage(methodName, null, options);
		}

		public void BroadcastMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			// options is ignored, so no receiver anywhere logs nothing, unlike Unity, which logs
			// an error under RequireReceiver.
			SendMessage(methodName, value, SendMessageOptions.DontRequireReceiver);
			foreach (Transform child in transform)
				child.gameObject.BroadcastMessage(methodName, value, SendMessageOptions.DontRequireReceiver);
		}

		/// <summary>Finds an active object by name, or by a path from a root object ("/Root/Child").</summary>
		public static GameObject Find(string name) {
			string[] path = name.TrimStart('/').Split(new[] { '/' }, 2);
			foreach (GameObject go in EngineLoop.objects.ToArray()) {
				if (go.destroyed || go.name != path[0] || (name.StartsWith("/") && go.transform.parent != null))
					continue;
				GameObject found = path.Length == 1 ? go : go.transform.Find(path[1])?.gameObject;
				if (found != null && found.activeInHierarchy)
					return found;
			}
			return null;
		}

		/// <summary>The first active object with that tag, or null.</summary>
		public static GameObject FindWithTag(string tag) {
			foreach (GameObject go in EngineLoop.objects.ToArray()) {
				if (!go.destroyed && go.tag == tag && go.activeInHierarchy)
					return go;
			}
			return null;
		}

		internal GameObject Clone() {
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CloneTree(this, null, map);
			foreach (Object o in map.Values) {
				if (o is Component && !(o is Transform))
					RemapFields((Component)o, map);
			}
			if (copy.activeInHierarchy)
				EngineLoop.ActiveChanged(copy, true);
			return copy;
		}

		private static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map) {
			GameObject copy = new GameObject(parent == null ? source.name + "(Clone)" : source.name);
			copy._activeSelf = false;
			copy.layer = source.layer;
			copy.tag = source.tag;
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.SetParent(parent);
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components) {
				if (c is Transform || c.destroyed)
					continue;
				// Every field is copied, private ones too, unlike Unity's Instantiate, which
				// copies only serialized fields and leaves others at their initial values.
				Component cc = (Component)c.ShallowCopy();
				cc.Reset(copy);
				copy.components.Add(cc);
				map[c] = cc;
			}
			foreach (Transform child in source.transform)
				CloneTree(child.gameObject, copy.transform, map);
			copy._activeSelf = source._activeSelf;
			return copy;
		}

		private static void RemapFields(Component c, Dictionary<Object, Object> map) {
			for (Type t = c.GetType(); t != typeof(Component) && t != null; t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					object v = f.GetValue(c);
					if (v is Object) {
						f.SetValue(c, Mapped(v, map));
					} else if (v is Array && !(v is byte[])) {
						Array a = (Array)((Array)v).Clone();
						for (int i = 0; i < a.Length; i++)
							a.SetValue(Mapped(a.GetValue(i), map), i);
						f.SetValue(c, a);
					} else if (v is IList && f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>)) {
						IList l = (IList)Activator.CreateInstance(f.FieldType);
						foreach (object e in (IList)v)
							l.Add(e is Object ? Mapped(e, map) : CopySerializable(e, map));
						f.SetValue(c, l);
					}
				}
			}
		}

		/// <summary>A serializable class held in a list is copied with the prefab, its references to the prefab's parts remapped.</summary>
		private static object CopySerializable(object e, Dictionary<Object, Object> map) {
			if (e == null || e is string || !e.GetType().IsClass || !e.GetType().IsSerializable || e is Delegate)
				return e;
			object copy = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(e, null);
			foreach (FieldInfo f in e.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				f.SetValue(copy, Mapped(f.GetValue(e), map));
			return copy;
		}

		/// <summary>The copy of a part of the prefab, else the value itself.</summary>
		private static object Mapped(object v, Dictionary<Object, Object> map) {
			Object mapped;
			if (v is Object && map.TryGetValue((Object)v, out mapped))
				return mapped;
			return v;
		}
	}
}
