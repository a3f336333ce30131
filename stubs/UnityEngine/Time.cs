// Stand-ins for the Unity engine's Time, Debug and Resources.
using System;

namespace UnityEngine {
	/// <summary>Time passes only when EngineLoop runs a frame.</summary>
	public static class Time {
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		/// <summary>The frame's time before timeScale (Unity 4.5 on; NGUI's RealTime reads it).</summary>
		public static float unscaledDeltaTime { get; internal set; }
		public static float smoothDeltaTime { get { return deltaTime; } }
		public static float timeScale { get; set; } = 1f;
		public static float realtimeSinceStartup { get; internal set; }
		public static int frameCount { get; internal set; }
	}

	/// <summary>Writes the log to standard output.</summary>
	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}

		public static void LogWarning(object message) {
			Console.WriteLine("Warning: " + message);
		}

		public static void LogError(object message) {
			Console.WriteLine("Error: " + message);
		}

		public static void LogException(Exception exception) {
			Console.WriteLine("Exception: " + exception);
		}
	}

	public static class Resources {
		/// <summary>What was registered under path (EngineLoop.RegisterResource), else a blank placeholder named after it.</summary>
		public static Object Load(string path) {
			Object asset;
			if (EngineLoop.resources.TryGetValue(path, out asset))
				return asset;
			GameObject placeholder = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
			EngineLoop.RegisterResource(path, placeholder);
			return placeholder;
		}

		public static T Load<T>(string path) where T : Object {
			return Load(path) as T;
		}
	}
}
