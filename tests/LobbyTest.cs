using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>Base of the lobby tests: the player logged in on the server stand-in and the lobby scene started.</summary>
public abstract class LobbyTest : ServerTest {
	protected SceneLobby Lobby;

	protected LobbyTest() {
		Global.BGM = true;
		Global.openBianqian = 0;
		Global.openStage = false;
		// a fresh install: nothing saved, no tutorial running
		((IDictionary)typeof(PlayerPrefs).GetField("values", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
		GameCharacterTutorial.Get.Reset();
		Lobby = LobbyScene.Build();
		EngineLoop.Run(2, 0.03f);
	}

	/// <summary>Starts again: the server's player changed as another player file would have it, logged in, the lobby entered.</summary>
	protected void Reenter(System.Action<StandInPlayer> change) {
		change(Server.Player);
		EngineLoop.Reset();
		Global.PlayerInfo = new PlayerInfo();
		new GameObject("GameManager").AddComponent<GameManager>();
		EngineLoop.Frame(0.03f);
		Lobby = LobbyScene.Build();
		EngineLoop.Run(2, 0.03f);
	}

	/// <summary>The texts of the active labels of that name under an object, in scene order.</summary>
	protected static List<string> Texts(GameObject under, string name) {
		List<string> texts = new List<string>();
		foreach (UILabel label in under.GetComponentsInChildren<UILabel>())
			if (label.name == name)
				texts.Add(label.text);
		return texts;
	}

	/// <summary>Marks the first story stages as cleared, as the stage reply would.</summary>
	protected void ClearStoryStages(int count) {
		Global.PlayerInfo.StageList.Clear();
		for (int level = 1; level <= count; level++)
			Global.PlayerInfo.StageList.Add(new Protocol.StageData { StageID = 1000 + level, Star = 3 });
	}
}
