// The start: does the engine's part and no more. It runs the engine stand-in's frames with the
// game's start, and delivers each line of standard input, "Object Method [argument]", to that
// object with SendMessage, as a button press or the phone platform's message would be.
using System;
using UnityEngine;

static class Host {
	const float FrameTime = 1f / 30f;

	static void Main(string[] args) {
		Global.InitLocalDesignTable();
		Debug.Log("Design tables loaded: " + DBC_Attribute_Char.RawCount() + " characters, " + DBC_Attribute_Stage.RawCount() + " stages");
		EngineLoop.Run(30, FrameTime);

		string line;
		while ((line = Console.ReadLine()) != null) {
			string[] words = line.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length < 2)
				continue;
			GameObject target = GameObject.Find(words[0]);
			if (target == null)
				Debug.LogError("No active object " + words[0]);
			else
				target.SendMessage(words[1], words.Length > 2 ? words[2] : null);
			EngineLoop.Run(30, FrameTime);
		}
	}
}
