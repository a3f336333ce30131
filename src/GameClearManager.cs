/// <summary>The stage's clear and result.</summary>
public class GameClearManager
{
    static GameClearManager _instance = new GameClearManager();
    public static GameClearManager Get { get { return _instance; } }

    /// <summary>Whether the stage is played as a relay (a real-money continue sends the relay).</summary>
    public bool isEaster;
}
