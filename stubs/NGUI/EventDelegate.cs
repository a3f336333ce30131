// Stand-in for NGUI's EventDelegate: a call wired in the scene (a method by name on a script) or
// in code (a delegate), as a tween's onFinished and a button's onClick hold them. Serializable, so
// a copied prefab's calls go to the copy's scripts.
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class EventDelegate {
	public delegate void Callback();

	private readonly Callback callback;
	private readonly MonoBehaviour target;
	private readonly string methodName;

	public EventDelegate(Callback call) {
		callback = call;
	}

	/// <summary>As the inspector wires it: the method of that name on that script.</summary>
	public EventDelegate(MonoBehaviour target, string methodName) {
		this.target = target;
		this.methodName = methodName;
	}

	/// <summary>Calls it; an exception goes to the log. A destroyed target gets no call.</summary>
	public void Execute() {
		if (callback != null) {
			try {
				callback();
			} catch (Exception e) {
				Debug.LogException(e);
			}
		} else if (target != null && methodName != null) {
			if (!EngineLoop.Call(target, methodName, null))
				Debug.LogError("EventDelegate: " + target.GetType().Name + " has no method " + methodName);
		}
	}

	public static void Execute(List<EventDelegate> list) {
		if (list == null)
			return;
		foreach (EventDelegate d in list.ToArray())
			d.Execute();
	}
}
