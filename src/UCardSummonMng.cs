/*
 * Drives a pick-a-card reward screen. Init deals the items face up onto the cards in random order;
 * timed Invoke calls flip them over after 2 seconds and start the shake 1 second later, and
 * OnShakeEnd makes them clickable. Each pick reveals the next item in the original list order, not
 * the item dealt to that card, and sends a request to the server. OnSummonEnd decides whether a
 * re-summon is offered, and the confirm button either requests a stage summon or moves on to the
 * result screen.
 */
using UnityEngine;
using System.Collections.Generic;
using Protocol;

public class UCardSummonMng : MonoBehaviour {

    public List<USummonCard> Cards;
    
    
    
	public GameObject ReSummon_Btn;
	public GameObject Cofirm_Btn;

    
    
    private List<GameStageSummonItem> Summon_Item_List;
    
    
    private int         SummonCount;
    
    
    private Vector3     Btn_Orgin_Pos;
    
    
    // Use this for initialization
    void Start () {
	    foreach (USummonCard card in Cards)
	    {
	        card.Mng = this;
	    }

	    // Saved so the confirm button can return here after OnSummonEnd centres it.
	    Btn_Orgin_Pos = Cofirm_Btn.transform.position;

	}

    public void Init(List<GameStageSummonItem> items)
    {
        // OnSummon reads this untouched copy; the second copy is emptied while dealing.
        Summon_Item_List = new List<GameStageSummonItem>(items);
        
        List<GameStageSummonItem> Temp_List = new List<GameStageSummonItem>(items);

        foreach (USummonCard card in Cards)
        {
            if (null != card.collider)
            {
                card.collider.enabled = false;
            }

            card.Init();

            // Each card takes a distinct item, which is then removed, so items needs at least as
            // many entries as there are cards; a weapon is shown in preference to gold.
            int Rand = Random.Range(0, Temp_List.Count);

            GameStageSummonItem item = Temp_List[Rand];

            if( item.WeaponID != 0 )
            {
            	card.SetItem(item.WeaponID);    
            }
            else if( item.Gold != 0 )
            {
                card.SetGold(item.Gold);
            }
            Temp_List.RemoveAt(Rand);
        }
        SummonCount = 0;
        NGUITools.SetActive(ReSummon_Btn, false);
        NGUITools.SetActive(Cofirm_Btn, false);

        // Colliders stay off through the flip and the shake, so no card can be picked early.
        Invoke("OnTurnBack", 2.0f);
    }

    // Update is called once per frame
    void Update () {
	
	}

    public void OnSummon(GameObject summon_card_obj)
    {
        // The cards opened before this pick give the index of its item; they are counted again
        // below.
        int index = SummonCount;
        SummonCount = 0;
        foreach( USummonCard card in Cards)
        {
            if (card.gameObject == summon_card_obj)
            {
                // E.g. with no card opened yet, the picked card shows list item 0, whatever it was
                // dealt.
                if (Summon_Item_List[index].WeaponID != 0)
                {
                    card.SetItem(Summon_Item_List[index].WeaponID);
                }
                else if (Summon_Item_List[index].Gold != 0)
                {
                    card.SetGold(Summon_Item_List[index].Gold);
                }
                card.ToFront();
            }

            if (null != card.collider)
            {
                card.collider.enabled = false;
            }

            // SummonCount counts every used card with this pick, so it is also the list index for
            // the next pick.
            if (card.IsUse)
            {
                SummonCount++;
            }
        }

        REQ_StageSummonItem req = new REQ_StageSummonItem();

        req.StageID = GameClearManager.Get.Stage_Data.ID;

        NetSendManager.Get.Send_StageSummonItem(req);

    }

    public void OnSummonEnd()
    {
        // Re-summon is offered only after the first pick and with at least 5 crystals.
        if (
            (SummonCount == 1)
            && (Global.PlayerInfo.UserInfoData.Crystal >= 5)
            )
        {
            NGUITools.SetActive(ReSummon_Btn, true);
            NGUITools.SetActive(Cofirm_Btn, true);

            Cofirm_Btn.transform.position = Btn_Orgin_Pos;
        }
        else
        {
            Vector3 tmp_pos = Cofirm_Btn.transform.position;
            // Puts the confirm button at world x 0 while the re-summon button is hidden.
            tmp_pos.x = 0.0f;

            Cofirm_Btn.transform.position = tmp_pos;
            
            NGUITools.SetActive(ReSummon_Btn, false);
            NGUITools.SetActive(Cofirm_Btn, true);
        }
    }

    public void OnTurnBack()
    {
        foreach (USummonCard card in Cards)
        {
            card.ToBack();
        }

        Invoke("OnTurnEnd", 1.0f);
    }

    public void OnTurnEnd()
    {
        OnShake();
    }

    public void OnShake()
    {
        foreach (USummonCard card in Cards)
        {
            card.OnShake();
        }
    }

    
    public void OnShakeEnd()
    {
        foreach (USummonCard card in Cards)
        {
            if (null != card.collider)
            {
                card.collider.enabled = true;
            }
        }
    }

    public void OnReSummonClick()
    {
        foreach (USummonCard card in Cards)
        {
            // Only cards not yet opened become clickable again.
            if( !card.IsUse )
            {
                card.collider.enabled = true;
            }
        }

        NGUITools.SetActive(ReSummon_Btn, false);
        NGUITools.SetActive(Cofirm_Btn, false);
    }

    public void OnConfimClick()
    {
        GameObject scene = GameObject.Find("SceneGame");

        if (null == scene)
        {
            return;
        }

        SceneGame ss = scene.GetComponent<SceneGame>();

        if (null == ss)
        {
            return;
        }

        // Remaining keys lead to a stage summon request; otherwise the mission or the special
        // result is shown, depending on whether a special manager exists.
        if (Global.Result.GetKeyCount() > 0)
        {
            ss.OffSummon();
            
            REQ_StageSummon req = new REQ_StageSummon();

            req.StageID = GameClearManager.Get.Stage_Data.ID;

            NetSendManager.Get.Send_StageSummon(req);
        }
        else
        {
            ss.OffSummon();

            if( GameStageManager.Get.SpecialMng == null )
            {
                ss.OnMissionResult(GameClearManager.Get.bGameSuccess, GameClearManager.Get.ScoreAdd, GameClearManager.Get.GoldAdd);
            }
            else
            {
                ss.OnSpecialResult(GameClearManager.Get.ScoreAdd, GameClearManager.Get.GoldAdd);
            }
            
        }
    }
}
