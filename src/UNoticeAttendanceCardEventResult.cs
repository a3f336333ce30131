/*
 * Plays the attendance result. SetInfo, called right after the lobby activates this object, picks
 * one of two cards from checkInResult and fills the title, card sprite and reward rows from the
 * DBC_Daily_Present row for that card type and streak day. It then schedules the effect sequence:
 * the panel fades in through Update, a particle prefab is spawned at 1.7 seconds, and at 3 seconds
 * the effect object is swapped for the result object. CardName is shared state, set by the card
 * opener and read back by OnTween to copy the card face onto the effect sprite.
 */
using UnityEngine;

public class UNoticeAttendanceCardEventResult : MonoBehaviour {

    public GameObject ResultObject;
    public GameObject ResultEffectObject;
    public GameObject UIEffectObject;
    public GameObject GoldObject;
    public GameObject ItemObject;
    public UISprite CardSprite;
    public UISprite EffectCardSprite;

    /// <summary>
    /// Label and sprite fields are filled by child name in Init; a missing child leaves its field
    /// null.
    /// </summary>
    UILabel AttendanceCardResultTitleLabel;
    UILabel DescLabel;
    UILabel ItemCount01;
    UILabel ItemCount02;
    UILabel ItemCount03;
    UILabel ItemDescLabel01;
    UILabel ItemDescLabel02;
    UILabel DayLabel;

    UISprite ItemSprite01;
    UISprite ItemSprite02;
    UISprite ItemSprite03;

    /// <summary>
    /// Empty until a card opener runs, so OnTween before the first SetInfo sets an empty sprite
    /// name.
    /// </summary>
    string CardName = string.Empty;

    UIPanel BasePanel;
    // Use this for initialization
    void Awake()
    {
        Init();
    }
    void Start()
    {
	
	}

    void Enable()
    {
        BasePanel = this.GetComponent<UIPanel>();
        BasePanel.alpha = 0;
    }

    void Update()
    {
        // Fades the panel in at 1 alpha per second: at 60 frames per second each frame adds about
        // 0.017, so full opacity takes about one second, and any overshoot past 1 is pinned to 1
        // on the next frame.
        if (BasePanel != null)
        {
            if (BasePanel.alpha < 1)
            {
                BasePanel.alpha += Time.deltaTime;
            }
            else
            {
                BasePanel.alpha = 1;
            }
        
        }
    }

    void Init()
    {
        // Starting at alpha 0 makes the first Update calls fade the panel in.
        BasePanel = this.GetComponent<UIPanel>();
        BasePanel.alpha = 0;
        UILabel[] intArray = this.GetComponentsInChildren<UILabel>(true);
        for (int i = 0; i < intArray.Length; ++i)
        {
            switch (intArray[i].name)
            {
                case "CloseLabel":
                    intArray[i].text = Global.GetUITableString(Type_UIText.ATTENDANCE_CARD_BUTTON);
                    break;
                case "AttendanceCardResultTitleLabel":
                    AttendanceCardResultTitleLabel = intArray[i];
                    break;
                case "DescLabel":
                    DescLabel = intArray[i];
                    break;
                case "ItemCount01":
                    ItemCount01 = intArray[i];
                    break;
                case "ItemCount02":
                    ItemCount02 = intArray[i];
                    break;
                case "ItemCount03":
                    ItemCount03 = intArray[i];
                    break;
                case "ItemDescLabel01":
                    ItemDescLabel01 = intArray[i];
                    break;
                case "ItemDescLabel02":
                    ItemDescLabel02 = intArray[i];
                    break;
                case "DayLabel":
                    DayLabel = intArray[i];
                    break;
            }
        }

        UISprite[] uiSpirteArray = this.GetComponentsInChildren<UISprite>(true);
        for (int i = 0; i < uiSpirteArray.Length; ++i)
        {
            switch (uiSpirteArray[i].name)
            {
                case "ItemSprite01":
                    ItemSprite01 = uiSpirteArray[i];
                    break;
                case "ItemSprite02":
                    ItemSprite02 = uiSpirteArray[i];
                    break;
                case "ItemSprite03":
                    ItemSprite03 = uiSpirteArray[i];
                    break;
            }
        }

        // Both stay hidden until SetInfo turns on the effect object.
        NGUITools.SetActive(ResultObject, false);
        NGUITools.SetActive(ResultEffectObject, false);
    }

    public void OnClose()
    {
        NGUITools.SetActive(this.gameObject, false);
    }

    public void SetInfo(int checkInResult, int checkInKeep)
    {
        BasePanel = this.GetComponent<UIPanel>();
        // Resetting alpha restarts the fade on every SetInfo call, not just the first showing.
        BasePanel.alpha = 0;
        NGUITools.SetActive(ResultEffectObject, true);
        NGUITools.SetActive(ResultObject, false);

        // A value of 1 opens the Cupid card (table CardType 2) and 0 opens the Cat card (CardType
        // 1). Any other value opens neither, so labels, sprites and CardName keep what the last
        // call set while the effect timeline still runs.
        if (checkInResult == 1)
        {
            OpenCardCupid(checkInKeep);
        }
        else if (checkInResult == 0)
        {
            OpenCardCat(checkInKeep);
        }

        // Timeline from this call: at 0 s the effect is shown, at 1.7 s the effect prefab is
        // spawned, and at 3 s the effect is hidden and the result shown. The spawned prefab is
        // destroyed at 4.7 s.
        Invoke("EffectSpawn", 1.7f);

        Invoke("ResultEffectDelay", 3f);

    }

    private void OpenCardCupid(int checkInKeep)
    {
        Global.UISetLabelText(AttendanceCardResultTitleLabel, Global.GetUITableString(Type_UIText.ATTENDANCE_CARDTITLE_01));
        CardName = "Card_Cupid";
        Global.UISetSprite(CardSprite, CardName);
        Global.UISetLabelText(DescLabel, Global.GetUITableString(Type_UIText.ATTENDANCE_TEXT_04));
        Global.UISetLabelText(ItemDescLabel01, Global.GetUITableString(Type_UIText.ATTENDANCE_TEXT_05));
        Global.UISetLabelText(ItemDescLabel02, Global.GetUITableString(Type_UIText.ATTENDANCE_TEXT_06));


        // Rows are matched on both streak day and card type, so for the Cupid card on day 3 this
        // reads the row with Daily_Count 3 and CardType 2.
        DBC_Daily_Present daily_present = DBC_Daily_Present.First(d => d.Daily_Count == checkInKeep && d.CardType == 2);
        if (daily_present != null)
        {
            DBC_Item item = DBC_Item.GetById(daily_present.ItemID01);

            if (item != null)
            {
                Global.UISetSprite(ItemSprite01, item.Icon);
                Global.UISetLabelText(ItemCount01, string.Format( Global.GetUITableString(Type_UIText.ATTENDANCE_TEXT_08),daily_present.Count01));
            }

            DBC_Item itemTwo = DBC_Item.GetById(daily_present.ItemID02);
            if (itemTwo != null)
            {
                // Because && binds tighter than ||, this tests for types 7 to 9 or 15 to 20. Type
                // 8 or 16 goes to slot 02 with GoldObject shown, and type 12 goes to slot 03 with
                // ItemObject shown. With no second item, both groups keep their earlier state.
                if (itemTwo.Item_Type >= 7 && itemTwo.Item_Type <= 9 || itemTwo.Item_Type >= 15 && itemTwo.Item_Type <= 20)
                {
                    Global.UISetSprite(ItemSprite02, itemTwo.Icon);
                    Global.UISetLabelText(ItemCount02,  string.Format( Global.GetUITableString(Type_UIText.ATTENDANCE_TEXT_08),daily_present.Count02));
                    NGUITools.SetActive(GoldObject, true);
                    NGUITools.SetActive(ItemObject, false);
                }
                else
                {
                    Global.UISetSprite(ItemSprite03, itemTwo.Icon);
                    Global.UISetLabelText(ItemCount03,  string.Format( Global.GetUITableString(Type_UIText.ATTENDANCE_TEXT_08), daily_present.Count02));
                    NGUITools.SetActive(GoldObject, false);
                    NGUITools.SetActive(ItemObject, true);
                }
               
            }
        }
    }

    private void OpenCardCat(int checkInKeep)
    {
        Global.UISetLabelText(AttendanceCardResultTitleLabel, Global.GetUITableString(Type_UIText.ATTENDANCE_CARDTITLE_02));
        CardName = "Card_Cat";
        Global.UISetSprite(CardSprite, CardName);
        Global.UISetLabelText(DescLabel, Global.GetUITableString(Type_UIText.ATTENDANCE_TEXT_04));
        Global.UISetLabelText(ItemDescLabel01, Global.GetUITableString(Type_UIText.ATTENDANCE_TEXT_05));
        Global.UISetLabelText(ItemDescLabel02, Global.GetUITableString(Type_UIText.ATTENDANCE_TEXT_07));

        // Same as the Cupid path except for the title, the second description text and CardType 1.
        DBC_Daily_Present daily_present = DBC_Daily_Present.First(d => d.Daily_Count == checkInKeep && d.CardType == 1);
        if (daily_present != null)
        {
            DBC_Item item = DBC_Item.GetById(daily_present.ItemID01);

            if (item != null)
            {
                Global.UISetSprite(ItemSprite01, item.Icon);
                Global.UISetLabelText(ItemCount01,  string.Format( Global.GetUITableString(Type_UIText.ATTENDANCE_TEXT_08), daily_present.Count01));
            }

            DBC_Item itemTwo = DBC_Item.GetById(daily_present.ItemID02);
            if (itemTwo != null)
            {

                if (itemTwo.Item_Type >= 7 && itemTwo.Item_Type <= 9 || itemTwo.Item_Type >= 15 && itemTwo.Item_Type <= 20)
                {
                    Global.UISetSprite(ItemSprite02, itemTwo.Icon);
                    Global.UISetLabelText(ItemCount02, string.Format(Global.GetUITableString(Type_UIText.ATTENDANCE_TEXT_08),daily_present.Count02));
                    NGUITools.SetActive(GoldObject, true);
                    NGUITools.SetActive(ItemObject, false);
                }
                else
                {
                    Global.UISetSprite(ItemSprite03, itemTwo.Icon);
                    Global.UISetLabelText(ItemCount03, string.Format(Global.GetUITableString(Type_UIText.ATTENDANCE_TEXT_08),daily_present.Count02));
                    NGUITools.SetActive(GoldObject, false);
                    NGUITools.SetActive(ItemObject, true);
                }

            }
        }
    }

    private void ResultEffectDelay()
    {
        NGUITools.SetActive(ResultEffectObject, false);
        NGUITools.SetActive(ResultObject, true);
    }

    private void EffectSpawn()
    {       
        // AddChild instantiates the UIEffectObject prefab under this object, and the 3-second
        // delayed Destroy removes that copy, so repeated SetInfo calls do not pile up children.
        GameObject obj = NGUITools.AddChild(gameObject, UIEffectObject);
        Object.Destroy(obj, 3f);
    }

    public void OnTween()
    {
        // Copies the face picked by the last card opener onto the effect card sprite.
        Global.UISetSprite(EffectCardSprite, CardName);
    }
}
