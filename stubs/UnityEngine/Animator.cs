// Stand-in for the Unity engine's Animator: keeps the parameters and speed it is given.
using System.Collections.Generic;

namespace UnityEngine {
	public class Animator : Behaviour {
		private readonly Dictionary<string, int> integers = new Dictionary<string, int>();
		private readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		private readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public float speed { get; set; } = 1f;

		public void SetInteger(string name, int value) {
			integers[name] = value;
		}

		public void SetFloat(string name, float value) {
			floats[name] = value;
		}

		public void SetBool(string name, bool value) {
			bools[name] = value;
		}

		public bool GetBool(string name) {
			bool value;
			bools.TryGetValue(name, out value);
			return value;
		}
	}
}

namespace UnityEngine {
	/// <summary>Stand-in for a texture: a name, no pixels.</summary>
	public class Texture : Object {
	}
}
