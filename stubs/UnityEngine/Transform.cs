// Stand-in for the Unity engine's Transform: a real parent/child tree with plain vector positions
// (a world position is the parent's plus the local one; rotation and scale do not compose).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Transform : Component, IEnumerable {
		private Transform _parent;
		private readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;

		public Transform parent {
			get { return _parent; }
			set { SetParent(value); }
		}

		public void SetParent(Transform value) {
			if (_parent == value)
				return;
			bool wasActive = gameObject.activeInHierarchy;
			if (_parent != null)
				_parent.children.Remove(this);
			_parent = value;
			if (_parent != null)
				_parent.children.Add(this);
			if (wasActive != gameObject.activeInHierarchy)
				EngineLoop.ActiveChanged(gameObject, !wasActive);
		}

		public Vector3 position {
			get { return _parent == null ? localPosition : _parent.position + localPosition; }
			set { localPosition = _parent == null ? value : value - _parent.position; }
		}

		public Quaternion rotation {
			get { return localRotation; }
			set { localRotation = value; }
		}

		/// <summary>A point in this transform's space as a world point (rotation and scale do not compose here).</summary>
		public Vector3 TransformPoint(Vector3 position) {
			return this.position + position;
		}

		/// <summary>A world point relative to this transform (rotation and scale do not compose here).</summary>
		public Vector3 InverseTransformPoint(Vector3 position) {
			return position - this.position;
		}

		/// <summary>Adds the angles (degrees) to the local rotation's euler angles.</summary>
		public void Rotate(float xAngle, float yAngle, float zAngle) {
			localRotation = Quaternion.Euler(localRotation.eulerAngles + new Vector3(xAngle, yAngle, zAngle));
		}

		public int childCount { get { return children.Count; } }

		public Transform root { get { return _parent == null ? this : _parent.root; } }

		public Transform GetChild(int index) {
			return children[index];
		}

		/// <summary>Finds a child by name, or by a path of names ("A/B"); inactive children too.</summary>
		public Transform Find(string path) {
			Transform t = this;
			foreach (string part in path.Split('/')) {
				t = t.children.Find(c => c.gameObject.name == part);
				if (t == null)
					return null;
			}
			return t;
		}

		public Transform FindChild(string path) {
			return Find(path);
		}

		public bool IsChildOf(Transform other) {
			return this == other || (_parent != null && _parent.IsChildOf(other));
		}

		internal Transform[] Children() {
			return children.ToArray();
		}

		public IEnumerator GetEnumerator() {
			return Children().GetEnumerator();
		}
	}
}
