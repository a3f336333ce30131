/*
 * Shows the daily attendance popup with two face-down cards, and SetInfo fills the check-in streak
 * and description before the player picks. Picking either card highlights it and locks further
 * picks. One second later, AttendanceCardEvent hides this popup, sends the check-in request and
 * opens the lobby's result popup with the values SetInfo stored.
 */
using UnityEngine;

public class UNoticeAttendanceCardEvent : UNoticePopup {

    public GameObject FirstCardButtonScaleSpriteObject;
    public GameObject SecondCardButtonScaleSpriteObject;
    public GameObject StampObject;

    UILabel DayLabel;
    UILabel ResultDescLabel;

    /// <summary>
    /// Stored by SetInfo and passed on unchanged to the result popup; if SetInfo never ran, both
    /// stay 0, which the result popup treats as the Cat card.
    /// </summary>
    int CheckInResult;
    int CheckInKeep;

    /// <summary>
    /// Blocks a second pick while the delayed event is pending; nothing in this class sets it back
    /// to true, so only the first pick in this component's life counts.
    /// </summary>
    bool ButtonActive=true;

    // Use this for initialization
    void Awake()
    {
        Init();
    }
    void Start()
    {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public override bool IsShowNotice()
    {
        return true;
    }

    void Init()
    {
        UILabel[] intArray = this.GetComponentsInChildren<UILabel>(true);
        for (int i = 0; i < intArray.Length; ++i)
        {
            switch (intArray[i].name)
            {
               case "AttendanceCardTitleLabel":
                   intArray[i].text = Global.GetUITableString(Type_UIText.ATTENDANCE_TITLE_01);
                   break;
               case "ResultDescLabel":
                   ResultDescLabel = intArray[i];
                   break;
               case "DayLabel":
                   DayLabel = intArray[i];
                   break;
            }
        }

        // Both highlight sprites start hidden so neither card looks chosen.
        NGUITools.SetActive(FirstCardButtonScaleSpriteObject, false);
        NGUITools.SetActive(SecondCardButtonScaleSpriteObject, false);

    }

    public void OnFirstCard()
    {
        if (ButtonActive)
        {
           NGUITools.SetActive(FirstCardButtonScaleSpriteObject, true);
           NGUITools.SetActive(SecondCardButtonScaleSpriteObject, false);
           // The highlighted card stays visible for one second before AttendanceCardEvent closes
           // the popup.
           Invoke("AttendanceCardEvent", 1f);
           ButtonActive = false;
        }
      
    }

    public void OnSecondCard()
    {
        if (ButtonActive)
        {
            NGUITools.SetActive(FirstCardButtonScaleSpriteObject, false);
            NGUITools.SetActive(SecondCardButtonScaleSpriteObject, true);
            Invoke("AttendanceCardEvent", 1f);
            ButtonActive = false;
        }
    }

    public void SetInfo(int checkInResult, int checkInKeep)
    {
        CheckInResult = checkInResult;
        CheckInKeep = checkInKeep;

        // Writes the streak into the shared player data as well, and the stamp test below reads it
        // back from there.
        Global.PlayerInfo.UserInfoData.CheckInKeep = checkInKeep;
        // The daily present row is looked up by an id equal to the streak count; with no row, the
        // description label keeps its previous text.
        DBC_Daily_Present daily_present = DBC_Daily_Present.GetById(checkInKeep);
      
        if (daily_present != null)
        {
            Global.UISetLabelText(ResultDescLabel, daily_present.Script);  
        }

       
         if (Global.PlayerInfo.UserInfoData.CheckInKeep > 0)
         {
             NGUITools.SetActive(StampObject, true);

             Global.UISetLabelText(DayLabel, Global.PlayerInfo.UserInfoData.CheckInKeep.ToString());
         }
         else
         {
             NGUITools.SetActive(StampObject, false);
         }
       
    }

    private void AttendanceCardEvent()
    {
        NGUITools.SetActive(this.gameObject, false);
        // the server credits the day's reward of the card drawn
        GameNetSendWrapperManager.Get.SendCheckIn();

        SceneLobby scene_lobby = Global.GetLobbyScene();
        if (scene_lobby != null)
        {
            NGUITools.SetActive(scene_lobby.NoticeAttendanceCardEventResult, true);
            scene_lobby.NoticeAttendanceCardEventResultScript.SetInfo(CheckInResult, CheckInKeep);
        }
        // Resetting both highlights leaves the cards unpicked if this popup is shown again.
        NGUITools.SetActive(FirstCardButtonScaleSpriteObject, false);
        NGUITools.SetActive(SecondCardButtonScaleSpriteObject, false);
    }
}
