using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The result of the last stage (Global.Result). A result saved when a stage ended ("SaveResult")
/// is taken back when the lobby starts. While a stage runs it also counts what the player picks up;
/// the score goes through a UIScore, whose ScoreEvent shows it.
/// </summary>
public class GameResult
{
    public int StageID;
    public int Score;
    public int Gold;

    // What the running stage has picked up so far.
    int Current_Gold = 0;
    UIScore Current_Score = new UIScore();
    int Key_Count = 0;
    int Event_Item_Count = 0;
    Dictionary<int, int> Rune_Count = new Dictionary<int, int>();
    string Call_Friend_ID = null;

    public GameResult()
    {
        UIScore.ScoreEvent += delegate { UpdatePoint(); };
    }

    public void LoadResult()
    {
        StageID = GameDataSerializeManager.GetIntUserID("ResultStageID", 0);
        Score = GameDataSerializeManager.GetIntUserID("ResultScore", 0);
        Gold = GameDataSerializeManager.GetIntUserID("ResultGold", 0);
        GameDataSerializeManager.SetBoolUserID("SaveResult", false);
    }

    /// <summary>Keeps the stage's result for the user, for LoadResult when the lobby starts.</summary>
    public void SaveResult(int stage_id, int score, int gold)
    {
        StageID = stage_id;
        Score = score;
        Gold = gold;
        GameDataSerializeManager.SetIntUserID("ResultStageID", stage_id);
        GameDataSerializeManager.SetIntUserID("ResultScore", score);
        GameDataSerializeManager.SetIntUserID("ResultGold", gold);
        GameDataSerializeManager.SetBoolUserID("SaveResult", true);
    }

    /// <summary>Empties the counts when a stage starts.</summary>
    public void InitStage(int stage_id)
    {
        StageID = stage_id;
        Current_Gold = 0;
        Current_Score.TotalScore = 0;
        Key_Count = 0;
        Event_Item_Count = 0;
        Rune_Count.Clear();
        Call_Friend_ID = null;
    }

    public int GetCurrentGold() { return Current_Gold; }

    public int GetCurrentScore() { return Current_Score.TotalScore; }

    /// <summary>Adds the gold of that in-game item (its Get_Value).</summary>
    public void GoldItemPlus(int item_id)
    {
        DBC_Attribute_IngameItem item = DBC_Attribute_IngameItem.GetById(item_id);
        if (null != item)
            Current_Gold += item.Get_Value;
        UpdatePoint();
    }

    /// <summary>Adds the score of that in-game item (its Get_Value).</summary>
    public void ScoreItemPlus(int item_id)
    {
        DBC_Attribute_IngameItem item = DBC_Attribute_IngameItem.GetById(item_id);
        if (null != item)
            Current_Score.add_score(item.Get_Value);
    }

    /// <summary>One more rune of that kind (a Type_Item rune).</summary>
    public void RunePlue(int rune_type)
    {
        int count;
        Rune_Count.TryGetValue(rune_type, out count);
        Rune_Count[rune_type] = count + 1;
    }

    /// <summary>The runes picked up, a count by rune kind (Type_Item).</summary>
    public Dictionary<int, int> GetRuneCount() { return new Dictionary<int, int>(Rune_Count); }

    public void AddKeyCount() { Key_Count++; }

    public int GetKeyCount() { return Key_Count; }

    /// <summary>A key opens a post-stage summon.</summary>
    public void UseKey() { Key_Count--; }

    public void AddEventItem() { Event_Item_Count++; }

    /// <summary>The friend whose helper was called in this stage.</summary>
    public void SetCallFriend(string friend_id) { Call_Friend_ID = friend_id; }

    /// <summary>Shows the gold and score on the stage's UI.</summary>
    void UpdatePoint()
    {
        GameObject root = GameObject.Find("UIGameRoot");
        if (null == root)
            return;

        foreach (UCharacterPoint point in root.GetComponentsInChildren<UCharacterPoint>())
        {
            point.UpdatePoint();
        }
    }
}
