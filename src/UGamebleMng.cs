/*
 * Runs a pick-a-box summon minigame: Init deals the summon items at random onto the boxes, and
 * timed Invoke calls then shake them to the centre and split them apart. A box click locks input,
 * and one second later OnOpnBox reveals the first item in the clicked box and the rest at random
 * in the others, then sends a request to the server. Re-summon hides the opened box, drops the
 * first item and replays a shorter shuffle with the remaining boxes. Confirm either requests
 * another summon while keys remain or closes the summon and shows the stage result.
 */
using UnityEngine;
using System.Collections.Generic;
using Protocol;

public class UGamebleMng : MonoBehaviour
{
    public GameObject ReSummon_Btn;
    public GameObject Cofirm_Btn;
    public GameObject Ment_Obj;
    public GameObject Key_Count_Obj;
    public GameObject Event_Obj;
    public List<UGamebleBox> GamebleBox_List = new List<UGamebleBox>();
    /// <summary>
    /// Index 0 is always the prize revealed in the clicked box; re-summon removes it, so the next
    /// pick reveals the following item.
    /// </summary>
    List<GameStageSummonItem> Summon_Item_List;

    /// <summary>
    /// Captured in Start and restored when the confirm button shows with exactly three items; other
    /// counts centre the button on x instead.
    /// </summary>
    Vector3 Btn_Orgin_Pos;
    /// <summary>
    /// Set on the first click and cleared only by re-summon, so any further clicks on a round are
    /// ignored.
    /// </summary>
    bool IsClick;
    GameObject Clicked_Box;

	void Start ()
    {
        Btn_Orgin_Pos = Cofirm_Btn.transform.position;
	}

    public void Init(List<GameStageSummonItem> items)
    {
        Summon_Item_List = items;

        // A copy is consumed so each box gets a distinct item without changing Summon_Item_List;
        // there must be at least as many items as boxes.
        List<GameStageSummonItem> templist = new List<GameStageSummonItem>(items);

        foreach (UGamebleBox Info in GamebleBox_List)
        {
            NGUITools.SetActive(Info.gameObject, true);
            // For example, with three items, the first box draws from 3, the second from the 2
            // left and the last takes the one remaining.
            int rand = Random.Range(0, templist.Count);
            Info.Init(templist[rand]);
            templist.RemoveAt(rand);
        }

        GameObject Label = Global.GetChild(ReSummon_Btn, "SummonLabel");
        if (null != Label)
        {
            UILabel uilabel = Label.GetComponent<UILabel>();
            if (null != uilabel)
            {
                uilabel.text = Global.GetUITableString(Type_UIText.UI_TEXT_276);
            }
        }

        UILabel uiLabel = Cofirm_Btn.GetComponentInChildren<UILabel>();
        if (null != uiLabel)
        {
            uiLabel.text = Global.GetUITableString(Type_UIText.INGAME_BUTTON_01);
        }

        NGUITools.SetActive(Key_Count_Obj, true);
        NGUITools.SetActive(Cofirm_Btn, false);
        NGUITools.SetActive(Event_Obj, false);
        NGUITools.SetActive(Ment_Obj, true);

        UILabel textlabel = Ment_Obj.GetComponentInChildren<UILabel>();
        if (null != textlabel)
        {
            textlabel.text = Global.GetUITableString(Type_UIText.UI_TEXT_172);
        }
        textlabel = Key_Count_Obj.GetComponentInChildren<UILabel>();
        if (null != textlabel)
        {
            // The label shows the key count plus one.
            int keycount = Global.Result.GetKeyCount() + 1;
            textlabel.text = string.Format(Global.GetUITableString(Type_UIText.UI_TEXT_176), keycount);
        }

        if (Global.DailyEvent == Type_DailyEvent.KeyDay)
        {
            NGUITools.SetActive(Event_Obj, true);
            textlabel = Event_Obj.GetComponentInChildren<UILabel>();
            if (null != textlabel)
            {
                int etype = 7;
                DBC_Message_Event data = DBC_Message_Event.First(d => d.EventType == etype);
                if (null != data)
                {
                    textlabel.text = data.GameStartScript;
                }
            }
        }

        // Re-enables clicks for the new round before the shuffle animation starts.
        IsClick = false;
        // ShakeBox then chains SplitBox 1.5 seconds later, so boxes come apart about 3.1 seconds
        // after Init.
        Invoke("ShakeBox", 1.6f);
    }

    public void ShakeBox()
    {
        foreach (UGamebleBox Info in GamebleBox_List)
        {
            Info.ToCenter();
        }
        Invoke("SplitBox", 1.5f);
    }

    void SplitBox()
    {
        foreach (UGamebleBox Info in GamebleBox_List)
        {
            Info.ToSplit();
        }
    }

    public void InsertItems()
    {
        foreach (UGamebleBox Info in GamebleBox_List)
        {
            // The opened box keeps only its effect removed and gets no new item, because re-summon
            // has already hidden it.
            if(Clicked_Box == Info.gameObject)
            {
                Info.RemoveEffect();
                continue;
            }
            Info.InsertItem();
        }
        // Same centre-then-split sequence as the first shuffle, but only for the unopened boxes.
        Invoke("ReShakeBox", 0.6f);
    }

    public void ReShakeBox()
    {
        foreach (UGamebleBox Info in GamebleBox_List)
        {
            if (Clicked_Box == Info.gameObject) continue;
            Info.ToCenter();
        }
        Invoke("Split2Box", 1.5f);
    }

    void Split2Box()
    {
        // The first remaining box gets false and every later one true, so with two boxes left they
        // split to opposite sides.
        bool left = false;
        foreach (UGamebleBox Info in GamebleBox_List)
        {
            if(Clicked_Box == Info.gameObject) continue;
            Info.ToSplitLeftRight(left);
            left = true;
        }
    }

    public void OnOpnBox()
    {
        List<GameStageSummonItem> templist = new List<GameStageSummonItem>();
        // Skips index 0, which is reserved for the clicked box, leaving exactly one item for each
        // other active box.
        for (int index = 1; index < Summon_Item_List.Count; ++index)
        {
            templist.Add(Summon_Item_List[index]);
        }

        foreach(UGamebleBox Info in GamebleBox_List)
        {
            // Boxes hidden by an earlier re-summon take no item, which keeps the draw count equal
            // to the items left.
            if(Info.gameObject.activeSelf == false) continue;
            Info.EnableCollider(false);
            if(Clicked_Box == Info.gameObject)
            {
                Info.ShowItem(true, Summon_Item_List[0]);
                Debug.Log("Global.SummonItems.Count =" + Global.SummonItems.Count);
            }
            else
            {
                int rand = Random.Range(0, templist.Count);
                Info.ShowItem(false, templist[rand]);
                templist.RemoveAt(rand);
            }
        }

        NGUITools.SetActive(Ment_Obj, false);

        // Three items means the full first round; after a re-summon fewer remain and the button is
        // moved to x = 0.
        if(Summon_Item_List.Count == 3)
        {
            NGUITools.SetActive(Cofirm_Btn, true);
            Cofirm_Btn.transform.position = Btn_Orgin_Pos;
        }
        else
        {
            Vector3 v3 = Cofirm_Btn.transform.position;
            v3.x = 0f;
            Cofirm_Btn.transform.position = v3;
            NGUITools.SetActive(Cofirm_Btn, true);
        }

        REQ_StageSummonItem proto = new REQ_StageSummonItem();
        proto.StageID = GameClearManager.Get.Stage_Data.ID;
        NetSendManager.Get.Send_StageSummonItem(proto);
    }

    public void OnBoxClick(GameObject clickedbox)
    {
        // Guards against a second click during the one-second open delay.
        if(true == IsClick)
        {
            return;    
        }

        // Colliders are disabled on every box, including the clicked one, before the reveal so the
        // board cannot be touched mid-animation.
        foreach (UGamebleBox Info in GamebleBox_List)
        {
            Info.EnableCollider(false);
        }
        GameSoundManager.Get.Play("UI_BoxOpen", false);

        Clicked_Box = clickedbox;
        this.IsClick = true;
        UGamebleBox box = clickedbox.GetComponent<UGamebleBox>();
        if(null != box)
        {
            box.OnClickBox();
        }
        // The reveal is delayed by one second, presumably to let the box's own open animation
        // play.
        Invoke("OnOpnBox", 1.0f);
    }

    public void OnReSummonClick()
    {
        // Re-summon needs at least 5 Crystal; otherwise only a message box is shown and the round
        // state is unchanged.
        if (Global.PlayerInfo.UserInfoData.Crystal < 5)
        {
            UCommonMessageBoxTypeA.Get.SendMsg("钻石不足", UCommonMessageBoxTypeA.eMessageType.Message_OK, null);
        }
        else
        {
            this.IsClick = false;
            NGUITools.SetActive(Clicked_Box, false);
            NGUITools.SetActive(Ment_Obj, true);
            NGUITools.SetActive(Cofirm_Btn, false);
            UILabel uilabel = Ment_Obj.GetComponentInChildren<UILabel>();
            if (null != uilabel)
            {
                uilabel.text = Global.GetUITableString(Type_UIText.UI_TEXT_173);
            }
            // Dropping the prize just shown makes the next item the new prize for the next pick.
            Summon_Item_List.RemoveAt(0);
            InsertItems();
        }
    }

    public void OnConfimClick()
    {
        foreach (UGamebleBox Info in GamebleBox_List)
        {
            Info.RemoveEffect();
        }

        GameObject gameObj = GameObject.Find("SceneGame");
        if (null == gameObj)
        {
            return;
        }
        SceneGame sceneGame = gameObj.GetComponent<SceneGame>();
        if (null == sceneGame)
        {
            return;
        }

        // With keys left, another summon round is requested from the server instead of finishing
        // the stage.
        if (Global.Result.GetKeyCount() > 0)
        {
            sceneGame.OffSummon();
            REQ_StageSummon proto = new REQ_StageSummon();
            proto.StageID = GameClearManager.Get.Stage_Data.ID;
            NetSendManager.Get.Send_StageSummon(proto);
        }
        else
        {
            sceneGame.OffSummon();

            // Without a special-stage manager the regular mission result is shown, including the
            // success flag; otherwise the special result takes only score and gold.
            if (null == GameStageManager.Get.SpecialMng)
            {
                sceneGame.OnMissionResult(GameClearManager.Get.bGameSuccess, GameClearManager.Get.ScoreAdd, GameClearManager.Get.GoldAdd);        
            }
            else
            {
                sceneGame.OnSpecialResult(GameClearManager.Get.ScoreAdd, GameClearManager.Get.GoldAdd);
            }
        }
    }
}
