// Stand-ins for the Unity engine's Input and KeyCode: there is no device, so no key is ever
// pressed (the host delivers presses as messages instead).
namespace UnityEngine {
	public static class Input {
		public static bool GetKeyUp(KeyCode key) {
			return false;
		}
	}

	public enum KeyCode {
		None = 0,
		Escape = 27
	}
}
