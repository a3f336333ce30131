// Stand-in for the Unity engine (UnityEngine): plain C# classes with the members the game's
// scripts call, behaving as the engine does where the scripts rely on it. Not the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		private string mName;

		public virtual string name {
			get { return mName; }
			set { mName = value; }
		}
		internal bool destroyed;

		public static bool operator ==(Object a, Object b) {
			bool aNull = ReferenceEquals(a, null) || a.destroyed;
			bool bNull = ReferenceEquals(b, null) || b.destroyed;
			if (aNull || bNull)
				return aNull == bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}

		public static implicit operator bool(Object o) {
			return o != null;
		}

		public override bool Equals(object other) {
			return other is Object ? this == (Object)other : other == null && destroyed;
		}

		public override int GetHashCode() {
			return base.GetHashCode();
		}

		public override string ToString() {
			return name;
		}

		/// <summary>Copies a GameObject with its children and components, or a component's GameObject.</summary>
		public static Object Instantiate(Object original) {
			Component c = original as Component;
			if (c != null)
				return ((GameObject)Instantiate(c.gameObject)).GetComponent(c.GetType());
			return ((GameObject)original).Clone();
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			Object copy = Instantiate(original);
			Transform t = copy is Component ? ((Component)copy).transform : ((GameObject)copy).transform;
			t.position = position;
			t.rotation = rotation;
			return copy;
		}

		/// <summary>Destroys at the end of the current frame.</summary>
		public static void Destroy(Object obj) {
			if (obj != null)
				EngineLoop.pendingDestroy.Add(obj);
		}

		/// <summary>Destroys once t seconds of game time have passed, at the end of that frame.</summary>
		public static void Destroy(Object obj, float t) {
			if (t <= 0f)
				Destroy(obj);
			else if (obj != null)
				EngineLoop.delayedDestroy.Add(new KeyValuePair<float, Object>(Time.time + t, obj));
		}

		/// <summary>The first active component of that type in the scene, or null.</summary>
		public static Object FindObjectOfType(Type type) {
			foreach (GameObject go in EngineLoop.objects.ToArray()) {
				if (go.destroyed || !go.activeInHierarchy)
					continue;
				Component c = go.GetComponent(type);
				if (c != null)
					return c;
			}
			return null;
		}

		/// <summary>Keeps the object's root (and all under it) through Application.LoadLevel.</summary>
		public static void DontDestroyOnLoad(Object target) {
			GameObject go = target is Component ? ((Component)target).gameObject : target as GameObject;
			if (go != null)
				go.transform.root.gameObject.dontDestroyOnLoad = true;
		}

		internal Object ShallowCopy() {
			Object copy = (Object)MemberwiseClone();
			return copy;
		}
	}

	public enum SendMessageOptions {
		RequireReceiver,
		DontRequireReceiver
	}
}
