using UnityEngine;

/// <summary>Base of the lobby tests: the player logged in on the server stand-in and the lobby scene started.</summary>
public abstract class LobbyTest : ServerTest {
	protected readonly SceneLobby Lobby;

	protected LobbyTest() {
		Global.BGM = true;
		Global.openBianqian = 0;
		Global.openStage = false;
		// a fresh install: nothing saved, no tutorial running
		PlayerPrefs.DeleteAll();
		GameCharacterTutorial.Get.Reset();
		Lobby = LobbyScene.Build();
		EngineLoop.Run(2, 0.03f);
	}

	/// <summary>A scene object with one script, its widgets and fields set as the scene sets them, awake.</summary>
	protected static T Panel<T>(string name) where T : MonoBehaviour {
		GameObject panel = new GameObject(name);
		panel.SetActive(false);
		T script = panel.AddComponent<T>();
		LobbyScene.Wire(script);
		panel.SetActive(true);
		return script;
	}

	/// <summary>Marks the first story stages as cleared, as the stage reply would.</summary>
	protected void ClearStoryStages(int count) {
		Global.PlayerInfo.StageList.Clear();
		for (int level = 1; level <= count; level++)
			Global.PlayerInfo.StageList.Add(new Protocol.StageData { StageID = 1000 + level, Star = 3 });
	}
}
