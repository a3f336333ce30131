/// <summary>
/// The client's data of the stage being played (GameStageManager.GetStageData); not the server's
/// Protocol.StageData, a cleared stage of the player.
/// </summary>
public class StageData
{
	public bool Disable_Fence;		// the stage takes no fence: RoomManager.EnableFence does nothing
}
