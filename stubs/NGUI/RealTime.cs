// Stand-in for NGUI's RealTime: the clock that ignores Time.timeScale (it runs while paused).
using UnityEngine;

public static class RealTime {
	public static float time { get { return Time.realtimeSinceStartup; } }
	public static float deltaTime { get { return Time.unscaledDeltaTime; } }
}
