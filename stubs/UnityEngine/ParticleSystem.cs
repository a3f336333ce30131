// Stand-in for the Unity engine's ParticleSystem (Unity 4): no particles, only its settings.
namespace UnityEngine {
	public class ParticleSystem : Component {
		public bool enableEmission { get; set; } = true;
	}
}
