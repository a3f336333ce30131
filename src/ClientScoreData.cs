/// <summary>One user's best score; KakaoID is the user id.</summary>
public class ClientScoreData
{
    public string KakaoID { get; set; }
    public int HighScore { get; set; }
}
