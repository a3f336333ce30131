using UnityEngine;

/// <summary>Changes between the lobby and the stage, whose scenes are "Lobby" and "Game".</summary>
public class GameFrameManager
{
	static GameFrameManager _instance = new GameFrameManager();
	public static GameFrameManager Get { get { return _instance; } }

	public eFrame CurrentFrame = eFrame.FRAME_NONE;

	public void ChangeFrame(eFrame frame, eScene scene)
	{
		CurrentFrame = frame;
		Time.timeScale = 1.0f;

		if (scene != eScene.SCENE_LOAD)
			return;

		switch (frame)
		{
			case eFrame.FRAME_LOBBY:
				Application.LoadLevel("Lobby");
				break;
			case eFrame.FRAME_GAME:
				Application.LoadLevel("Game");
				break;
		}
	}
}
