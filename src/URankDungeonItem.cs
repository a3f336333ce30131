/*
 * Shows one ranking entry (player name, rank, high score and character icon) in NGUI widgets found
 * among the object's children. Awake binds the widgets by child name once, then ChangeInfo fills
 * them from a ClientUserScoreInfo and keeps it for GetInfo.
 */
using UnityEngine;

public class URankDungeonItem : MonoBehaviour {
   
    //数据
    private ClientUserScoreInfo UserScoreInfo;
    
    //UI组件
    private UILabel NameLabel;
    private UILabel RankLabel;
    private UILabel ScoreLabel;
    private UISprite CharSprite;
    
	// Use this for initialization	
	void Awake () 
    {
        Init();
    }

    private void OnDisable()
    {
    }

    //修改info信息
    public void ChangeInfo(ClientUserScoreInfo data)
    {
        // A null argument leaves the display unchanged, and passing the entry already held also
        // returns early without rewriting the widgets.
        if (data == null)
            return;
        if (UserScoreInfo == data)
            return;
        UserScoreInfo = data;
        Global.UISetLabelText(this.NameLabel,UserScoreInfo.friend.szName);
        Global.UISetLabelText(this.RankLabel,UserScoreInfo.friend.Rank.ToString());
        Global.UISetLabelText(this.ScoreLabel,UserScoreInfo.score.HighScore.ToString());
        // The icon comes from the character table row for the player's current character id, with
        // a fixed sprite name used when no row is found.
        DBC_Attribute_Char AttributeChar = DBC_Attribute_Char.GetById(UserScoreInfo.friend.CurrentChar);
        if (AttributeChar!=null)
        {
            this.CharSprite.spriteName = AttributeChar.Icon_Name2;
       }
        else
        {
            this.CharSprite.spriteName = "VanHelsing1";
        }
    }
    
    public ClientUserScoreInfo GetInfo()
    {
        return UserScoreInfo;
    }


    /// <summary>
    /// 初始化UI组件
    /// </summary>
    private void Init()
    {
        // Passing true also finds inactive children. If several children share a name, the last
        // one found is kept, and a name with no match leaves its field null.
        UILabel[] labels = GetComponentsInChildren<UILabel>(true);
        int i;
        for (i = 0; i < labels.Length; ++i)
        {
            switch (labels[i].name)
            {
                case "NameLabel":
                    this.NameLabel = labels[i];
                    break;
                case "RankLabel":
                    this.RankLabel = labels[i];
                    break;
                case "ScoreLabel":
                    this.ScoreLabel = labels[i];
                    break;
               
            }
        }
        UISprite[] sprites = GetComponentsInChildren<UISprite>(true);
        for (i = 0; i < sprites.Length; ++i)
        {
            switch (sprites[i].name)
            {
                case "CharSprite":
                    this.CharSprite = sprites[i];
                    break;
            }
        }
    }
}
