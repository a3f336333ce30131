using UnityEngine;

/// <summary>
/// The stage's clear and result: counts the enemies that leave against those the waves hold, and
/// ends the stage when the last one is gone (a boss stage ends with its last boss, see
/// GameStageManager).
/// </summary>
public class GameClearManager
{
    static GameClearManager _instance = new GameClearManager();
    public static GameClearManager Get { get { return _instance; } }

    /// <summary>Whether the stage is played as a relay (a real-money continue sends the relay).</summary>
    public bool isEaster;

    public DBC_Attribute_Stage Stage_Data = null;

    // The stage's end: cleared or not, and the score and gold it brought.
    public bool bGameSuccess = false;
    public int ScoreAdd = 0;
    public int GoldAdd = 0;

    int Total_Count = 0;
    int Despawn_Count = 0;
    bool bEnd = false;

    /// <summary>A new stage: nothing counted, not ended.</summary>
    public void Init(DBC_Attribute_Stage stage, bool relay)
    {
        Stage_Data = stage;
        isEaster = relay;
        bGameSuccess = false;
        ScoreAdd = 0;
        GoldAdd = 0;
        Total_Count = 0;
        Despawn_Count = 0;
        bEnd = false;
    }

    /// <summary>The number of enemies the stage's waves hold.</summary>
    public void OnMonsterSpawn(int total)
    {
        Total_Count = total;
        UpdateCountUI();
    }

    /// <summary>One enemy of the waves has left (died or gone).</summary>
    public void IncreaseDespawnCount()
    {
        Despawn_Count++;
        UpdateCountUI();

        // A boss stage (ClearCondition01 5) goes on to its boss.
        if (IsAllDespawned() && (null == Stage_Data || Stage_Data.ClearCondition01 != 5))
        {
            StageEnd(true);
        }
    }

    public bool IsAllDespawned()
    {
        return Total_Count > 0 && Despawn_Count >= Total_Count;
    }

    /// <summary>Ends the stage once: keeps what it brought and lets the scene show the result.</summary>
    public void StageEnd(bool success)
    {
        if (bEnd)
            return;
        bEnd = true;

        bGameSuccess = success;
        ScoreAdd = Global.Result.GetCurrentScore();
        GoldAdd = Global.Result.GetCurrentGold();

        SceneGame scene = Global.GetSceneGame();
        if (null != scene)
        {
            scene.OnStageEnd();
        }
    }

    /// <summary>The next character of a party stage has come in (UCharacterSelect): play goes on.</summary>
    public void SpecialRelay()
    {
        PlayerActor player = Global.PlayerActor();
        if (null != player)
        {
            player.CalcRate();
        }
        Global.AttributeInfo.UpdateHP();

        GameObject root = GameObject.Find("UIGameRoot");
        if (null != root)
        {
            foreach (UCharacterPoint point in root.GetComponentsInChildren<UCharacterPoint>())
            {
                point.InitPortrait();
            }
        }

        Time.timeScale = 1.0f;
    }

    void UpdateCountUI()
    {
        GameObject root = GameObject.Find("UIGameRoot");
        if (null == root)
            return;

        UGameClear ui_clear = root.GetComponentInChildren<UGameClear>();
        if (null != ui_clear)
        {
            ui_clear.SetCount(Mathf.Max(0, Total_Count - Despawn_Count));
        }
    }
}
