using UnityEngine;

/// <summary>The lobby's common part (object "SceneLobbyCommon"): the top bar with the player's currencies.</summary>
public class SceneLobbyCommon : MonoBehaviour
{
    public UTopInfo TopInfoScript;

    public void UpdateTopInfo()
    {
        if (TopInfoScript != null)
            TopInfoScript.UpdateInfo();
    }
}
