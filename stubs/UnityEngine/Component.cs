// Stand-in for the Unity engine's Component, Behaviour and MonoBehaviour.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Component : Object {
		private GameObject _gameObject;

		public GameObject gameObject { get { return _gameObject; } }
		public Transform transform { get { return _gameObject.transform; } }
		public string tag { get { return _gameObject.tag; } set { _gameObject.tag = value; } }
		/// <summary>The GameObject's name, as in the engine.</summary>
		public override string name { get { return _gameObject != null ? _gameObject.name : null; } set { _gameObject.name = value; } }

		/// <summary>Unity 4's deprecated flag: the GameObject's active.</summary>
		public bool active {
			get { return _gameObject.active; }
			set { _gameObject.active = value; }
		}

		// Unity 4 shortcuts to the first component of the kind on the GameObject, or null.
		public Collider collider { get { return _gameObject.collider; } }
		public AudioSource audio { get { return _gameObject.audio; } }
		public ParticleSystem particleSystem { get { return _gameObject.particleSystem; } }

		internal void Attach(GameObject go) {
			_gameObject = go;
		}

		/// <summary>Called on a copy made by Instantiate: belongs to the copy, with no engine state.</summary>
		internal virtual void Reset(GameObject go) {
			Attach(go);
		}

		public T GetComponent<T>() { return _gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return _gameObject.GetComponent(type); }
		public Component GetComponent(string type) { return _gameObject.GetComponent(type); }
		public T[] GetComponents<T>() { return _gameObject.GetComponents<T>(); }
		public T GetComponentInChildren<T>() { return _gameObject.GetComponentInChildren<T>(); }
		public T GetComponentInChildren<T>(bool includeInactive) { return _gameObject.GetComponentInChildren<T>(includeInactive); }
		public T[] GetComponentsInChildren<T>() { return _gameObject.GetComponentsInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return _gameObject.GetComponentsInChildren<T>(includeInactive); }

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			_gameObject.SendMessage(methodName, value, options);
		}

		public void BroadcastMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			_gameObject.BroadcastMessage(methodName, value, options);
		}
	}

	public class Behaviour : Component {
		private bool _enabled = true;

		public bool enabled {
			get { return _enabled; }
			set {
				if (_enabled == value)
					return;
				_enabled = value;
				MonoBehaviour mb = this as MonoBehaviour;
				if (mb != null && mb.awoken && gameObject.activeInHierarchy)
					EngineLoop.Call(mb, value ? "OnEnable" : "OnDisable", null);
			}
		}
	}

	public class YieldInstruction {
	}

	public class WaitForSeconds : YieldInstruction {
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class WaitForEndOfFrame : YieldInstruction {
	}

	public sealed class Coroutine : YieldInstruction {
		internal MonoBehaviour owner;
		internal Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal float waitUntil;
		internal Coroutine waitFor;
		internal bool done;
		internal int lastFrame;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken;
		internal bool started;
		internal List<Coroutine> coroutines = new List<Coroutine>();
		internal List<EngineLoop.Invocation> invocations = new List<EngineLoop.Invocation>();

		internal override void Reset(GameObject go) {
			base.Reset(go);
			awoken = false;
			started = false;
			coroutines = new List<Coroutine>();
			invocations = new List<EngineLoop.Invocation>();
		}

		public void Invoke(string methodName, float time) {
			InvokeRepeating(methodName, time, -1f);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			invocations.Add(new EngineLoop.Invocation { method = methodName, at = Time.time + time, repeat = repeatRate });
		}

		public void CancelInvoke() {
			invocations.Clear();
		}

		public void CancelInvoke(string methodName) {
			invocations.RemoveAll(i => i.method == methodName);
		}

		public bool IsInvoking(string methodName) {
			return invocations.Exists(i => i.method == methodName);
		}

		public bool IsInvoking() {
			return invocations.Count > 0;
		}

		/// <summary>Runs the routine to its first yield now, then steps it once a frame.</summary>
		public Coroutine StartCoroutine(IEnumerator routine) {
			// The routine starts even when the object is inactive, unlike Unity, which refuses and
			// logs an error.
			Coroutine co = new Coroutine { owner = this };
			co.stack.Push(routine);
			coroutines.Add(co);
			EngineLoop.Step(co);
			return co;
		}

		public Coroutine StartCoroutine(string methodName) {
			return StartCoroutine(methodName, null);
		}

		public Coroutine StartCoroutine(string methodName, object value) {
			IEnumerator routine = EngineLoop.Invoke(this, methodName, value) as IEnumerator;
			return routine == null ? null : StartCoroutine(routine);
		}

		public void StopAllCoroutines() {
			foreach (Coroutine co in coroutines)
				co.done = true;
			coroutines.Clear();
		}
	}
}
