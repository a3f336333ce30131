/// <summary>
/// The result of the last stage (Global.Result). A result saved when a stage ended ("SaveResult")
/// is taken back when the lobby starts.
/// </summary>
public class GameResult
{
    public int StageID;
    public int Score;
    public int Gold;

    public void LoadResult()
    {
        StageID = GameDataSerializeManager.GetIntUserID("ResultStageID", 0);
        Score = GameDataSerializeManager.GetIntUserID("ResultScore", 0);
        Gold = GameDataSerializeManager.GetIntUserID("ResultGold", 0);
        GameDataSerializeManager.SetBoolUserID("SaveResult", false);
    }
}
