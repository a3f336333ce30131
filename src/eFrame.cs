/// <summary>The game's frames (GameFrameManager.ChangeFrame): the lobby and the stage.</summary>
public enum eFrame {
	FRAME_NONE,
	FRAME_LOBBY,
	FRAME_GAME
}
