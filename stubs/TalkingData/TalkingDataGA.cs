// Stand-in for the TalkingData game analytics SDK (TalkingDataGA): nothing is sent; each call is
// written to the log.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class TalkingDataGA {
	public static void OnEvent(string actionId, Dictionary<string, object> parameters) {
		string args = parameters == null ? "" : string.Join(", ", parameters.Select(p => p.Key + "=" + p.Value));
		Debug.Log("TalkingDataGA.OnEvent " + actionId + " {" + args + "}");
	}

	/// <summary>Reports a payment by its order or item code.</summary>
	public static void OnPay(string id) {
		Debug.Log("TalkingDataGA.OnPay " + id);
	}

	/// <summary>Ends the analytics session when the game quits.</summary>
	public static void OnExit() {
		Debug.Log("TalkingDataGA.OnExit");
	}
}
