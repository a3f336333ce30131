// Stand-ins for the Unity engine's Collider and BoxCollider: NGUI buttons are hit through them;
// here only whether one is enabled.
namespace UnityEngine {
	public class Collider : Component {
		public bool enabled { get; set; } = true;
	}

	public class BoxCollider : Collider {
	}
}
