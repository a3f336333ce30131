// Stand-in for the phone platform's SDK bridge (GCMManager): it writes to the log what the
// platform would be asked to do.
using UnityEngine;

public class GCMManager {
	static GCMManager _instance = new GCMManager();
	public static GCMManager GetInstance() { return _instance; }

	public void GoCenter() {
		Debug.Log("Platform: open the game center");
	}

	public void toExit() {
		Debug.Log("Platform: exit");
	}
}
