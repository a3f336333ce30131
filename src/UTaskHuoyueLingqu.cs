/*
 * Shows the activity-score reward panel. InitData fills up to three reward rows from a server page
 * message and the item tables, and the three claim handlers send a claim request for the matching
 * row. InitData must run before any claim handler, because the handlers read activitysundata and
 * only InitData sets it. Each row has up to three reward slots held in flat arrays, plus one of
 * three button states chosen from the claimed flag and the activity score held by
 * UTaskViewManager.
 */
using UnityEngine;
using System.Collections.Generic;
using Protocol;

//***********活跃度奖励领取界面************//
public class UTaskHuoyueLingqu : MonoBehaviour {

    /// <summary>
    /// huoyuedu holds one label per row, while spriteicon and numlabel hold three slots per row,
    /// indexed as row*3+slot.
    /// </summary>
    public UILabel[] huoyuedu;
    public UISprite[] spriteicon;
    public UILabel[] numlabel;

    /// <summary>
    /// Per-row button states for claimable, not yet reachable and already claimed; InitData shows
    /// exactly one of them for each filled row.
    /// </summary>
    public GameObject[] lingquok;
    public GameObject[] lingqunotok;
    public GameObject[] lingquguole;

    /// <summary>
    /// Row data from the last InitData call; the claim handlers read it by row position 0, 1 or 2.
    /// </summary>
    private List<ActivitySumData> activitysundata;
     
	
   
	// Use this for initialization
    void Awake()
    {
        Init();
    }
    void Start()
    {
        
    }
    void OnEnable()
    {
       
    }
	// Update is called once per frame
	void Update () {
	
	}

    void Init()
    {  
       
    }

    public void InitData(RES_ActivityPage data)
    {
        if (data == null) return;
        // Hides every reward slot first, so slots a row does not use stay hidden; the award loop
        // turns on only the slots it fills.
        foreach (UILabel ul in numlabel)
        {
            NGUITools.SetActive(ul.transform.parent.gameObject, false);
        }

        if (data.ActivitiesSum != null)
        {
            activitysundata = data.ActivitiesSum;
            for (int i = 0; i < data.ActivitiesSum.Count; i++)
            {
                ActivitySumData asd = data.ActivitiesSum[i];
                DBC_ActivitySum activitySum = DBC_ActivitySum.GetById(asd.ActivityId);
                huoyuedu[i].text = "活跃度:" + activitySum.Need_Activity;
                // The award text is a ';'-separated list of entries, each split on ',' into item
                // type, item id and count.
                string[] award = activitySum.award.Split(';');
                for (int j = 0; j < award.Length; j++)
                {
                    string[] index0 = award[j].Split(',');
                    // Flat slot index, for example row 1, entry 2 gives 1*3+2 = 5.
                    NGUITools.SetActive(spriteicon[i * 3 + j].transform.parent.gameObject, true);
                    numlabel[i * 3 + j].text = "x" + index0[2];
                    // An item type outside these four cases leaves the sprite name as it was.
                    switch ((Type_Item)int.Parse(index0[0]))
                    {
                        case Type_Item.Weapon:
                            var Dbc_weapon = DBC_Item.GetById(int.Parse(index0[1]));
                            spriteicon[i * 3 + j].spriteName = Dbc_weapon.Icon;
                            break;
                        case Type_Item.Artifact:
                            var Dbc_artificat = DBC_Attribute_Artifact.GetById(int.Parse(index0[1]));
                            spriteicon[i * 3 + j].spriteName = Dbc_artificat.Icon;
                            break;
                        case Type_Item.Gold:
                            spriteicon[i * 3 + j].spriteName = "Game_Coin";
                            break;
                        case Type_Item.Crystal:
                            spriteicon[i * 3 + j].spriteName = "Icon_sendbox_crystal2";
                            break;
                    }
                    spriteicon[i * 3 + j].MakePixelPerfect();
                }  

                NGUITools.SetActive(lingquok[i], false);
                NGUITools.SetActive(lingqunotok[i], false);
                NGUITools.SetActive(lingquguole[i], false);
                // A claimed row shows as claimed; otherwise the current activity score is compared
                // with the row's required score to choose between not reachable and claimable.
                if (asd.HasGet)
                {
                    NGUITools.SetActive(lingquguole[i], true);
                }
                else if (UTaskViewManager.huoyuedu < activitySum.Need_Activity)
                {
                    NGUITools.SetActive(lingqunotok[i], true);
                }
                else
                {
                    NGUITools.SetActive(lingquok[i], true); 
                }
            }
        }

        // Resizes all nine icons, three rows of three, including slots hidden above.
        for (int n = 0; n < 9; n++)
        {
            spriteicon[n].MakePixelPerfect();
        }

    }

    public void onCloseBtn()
    {
        NGUITools.SetActive(base.gameObject, false);
    }

    /// <summary>
    /// Stores claim type 0 and the row's activity id on the task view manager, sends the claim
    /// request, and then closes the panel.
    /// </summary>
    public void onLingqu1()
    {
        SceneLobby lob = Global.GetLobbyScene();
        lob.taskViewManagerscript.lingquType = 0;
        ActivitySumData asd = activitysundata[0];
        lob.taskViewManagerscript.lingquID = asd.ActivityId;
        GameNetSendWrapperManager.Get.SendTaskGet(0, asd.ActivityId);
        onCloseBtn();
    }

    public void onLingqu2()
    {
        SceneLobby lob = Global.GetLobbyScene();
        lob.taskViewManagerscript.lingquType = 0;
        ActivitySumData asd = activitysundata[1];
        lob.taskViewManagerscript.lingquID = asd.ActivityId;
        GameNetSendWrapperManager.Get.SendTaskGet(0, asd.ActivityId);
        onCloseBtn();
    }

    public void onLingqu3()
    {
        SceneLobby lob = Global.GetLobbyScene();
        lob.taskViewManagerscript.lingquType = 0;
        ActivitySumData asd = activitysundata[2];
        lob.taskViewManagerscript.lingquID = asd.ActivityId;
        GameNetSendWrapperManager.Get.SendTaskGet(0, asd.ActivityId);
        onCloseBtn();
    }

}
