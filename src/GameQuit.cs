using UnityEngine;

/// <summary>Quits the game.</summary>
public class GameQuit
{
    static GameQuit _instance = new GameQuit();
    public static GameQuit Get { get { return _instance; } }

    public void Quit()
    {
        // Application.Quit is ignored in the editor; only builds close.
        Application.Quit();
    }
}
