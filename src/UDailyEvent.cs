/*
 * Shows the daily-event banner. OnShow looks up the message row for the current daily event, shows
 * its start text and, for five event types, its item icon, then replays the alpha tween; OnEndShow
 * hides the sprites and clears the text.
 */
using UnityEngine;

public class UDailyEvent : MonoBehaviour {

    public UISprite ItemSprite;
    public UILabel MentLabel;

    public UISprite MarkSprite;
    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update() {

    }

    public void OnShow()
    {
        ItemSprite.enabled = true;
        MarkSprite.enabled = true;


        int nevent = (int)Global.DailyEvent;

        // Takes the first table row whose EventType equals the current event's integer value.
        DBC_Message_Event data = DBC_Message_Event.First(d => d.EventType == nevent);

	    if(null != MentLabel)
	    {
	        MentLabel.text = data.GameStartScript;
	    }


        //게임 UI에서는 카드 아이템 표현
        ItemSprite.enabled = true;
        

        switch (Global.DailyEvent)
        {
            case Type_DailyEvent.FriendShipDay:
            case Type_DailyEvent.FenceUpItemDay:
            case Type_DailyEvent.HealthUpItemDay:
            case Type_DailyEvent.SkillDay:
            case Type_DailyEvent.UnlimitMagneticDay:
                ItemSprite.spriteName = data.IconName;
                break;

            default:
                ItemSprite.enabled = false;
                break;
        }

        TweenAlpha tweanAlpah = this.GetComponent<TweenAlpha>();

        if (null != tweanAlpah)
        {
            // Resetting first makes each show start the tween over instead of continuing it.
            tweanAlpah.ResetToBeginning();
            tweanAlpah.Toggle();
        }
    }

    public void OnEndShow()
    {
        ItemSprite.enabled = false;
	    MarkSprite.enabled = false;
        MentLabel.text = string.Empty;
    }

}
