/*
 * Friend-call button. It is hidden on wake; a click uses it up, records the friend as called, and
 * spawns an AI partner from a prefab, set up with the friend's name, character data and weapon and
 * given a run time.
 */
using UnityEngine;

public class UCallFriend : MonoBehaviour {

    public UISprite BackSprite;

    public int AI_Character_ID
    {
        get;
        set;
    }

    public int Weapon_ID
    {
        get;
        set;
    }

    public string Frined_ID
    {
        get;
        set;
    }

    public string Friend_Name
    {
        get;
        set;
    }

	// Use this for initialization
	void Awake()
    {
        SetEnable(false);
    }



    /// <summary>
    /// Nothing changes when BackSprite is unassigned; otherwise the sprite, its object, the button
    /// and the collider are switched together, so a hidden button takes no clicks.
    /// </summary>
    public void SetEnable( bool is_enable )
    {
        if ( BackSprite != null )
        {
            BackSprite.gameObject.SetActive( is_enable );

            UIButton button = GetComponent<UIButton>();
            if (null != button)
            {
                button.enabled = is_enable;
            }

            if (null != this.collider) {
                this.collider.enabled = is_enable;
            }
            
            BackSprite.enabled = is_enable;

        }
    }

    public void OnClick()
    {
        PlayerActor player = Global.PlayerActor();

        // The click is ignored while the player is a Special class in special mode, or has move or
        // shot skipping on.
        if (player != null)
        {
            if (player.Attribute.Class == (int)Type_Class.Special && player.IsSpecialMode())
            {
                return;
            }

            if (player.MoveSkip || player.ShotSkip )
            {
                return;
            }

        }

        SetEnable(false);


        GameObject FriendAIPrefab = null;

        #region 우정 AI 생성
        if (FriendAIPrefab == null)
        {
            string szKey = "Prefabs/Player/AI_Player";

            FriendAIPrefab = Global.LoadResourceInstance(szKey);
        }

        // The call is recorded before the prefab check, so it counts even when loading fails.
        Global.Result.SetCallFriend(this.Frined_ID);

        if (null == FriendAIPrefab) {
            return;
        }

        PlayerAI playerAI = FriendAIPrefab.GetComponent<PlayerAI>();
        playerAI.FriendName = Friend_Name;
        playerAI.Friend_Character_Data = DBC_Attribute_Char.GetById(AI_Character_ID);
        playerAI.Weapon_ID = Weapon_ID;
        playerAI.Init();
        
        DBC_Attribute_StoreItem data = DBC_Attribute_StoreItem.GetById(1);
	    if( data != null )
	    {
            // The artifact bonus is derived from Contime, and the sum is divided by 1000; e.g.
            // Contime 10000 plus bonus 2000 gives an EndTime of 12.
            float BonusTime = PlayerArtifact.GetValue(Type_Entity.None, Type_Artifact_SkillFactor.FriendTime, data.Contime);

            
            playerAI.EndTime = ( data.Contime + BonusTime ) / 1000;
            
	    }
        else
        {
            playerAI.EndTime = 3.0f;
        }
        

        #endregion
    }
}
