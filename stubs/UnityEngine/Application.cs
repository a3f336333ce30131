// Stand-ins for the Unity engine's Application, RuntimePlatform and QualitySettings. The stand-in
// runs as a desktop player; LoadLevel runs the scene the host registered under that name.
namespace UnityEngine {
	public static class Application {
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		public static int targetFrameRate { get; set; } = -1;

		/// <summary>No browser: the address goes to the log.</summary>
		public static void OpenURL(string url) {
			Debug.Log("OpenURL " + url);
		}

		/// <summary>No process to end here: the request goes to the log.</summary>
		public static void Quit() {
			Debug.Log("Application.Quit");
		}

		/// <summary>At the end of the frame, destroys the scene (but DontDestroyOnLoad objects) and runs the loader
		/// registered with EngineLoop.RegisterScene; with none registered, logs it and stays.</summary>
		public static void LoadLevel(string name) {
			if (name == null || !EngineLoop.scenes.ContainsKey(name)) {
				Debug.LogError("Level '" + name + "' couldn't be loaded: no scene registered under that name");
				return;
			}
			EngineLoop.pendingLevel = name;
		}
	}

	public enum RuntimePlatform {
		Android = 11,
		LinuxPlayer = 13
	}

	public static class QualitySettings {
		public static int vSyncCount { get; set; } = 1;
	}
}
