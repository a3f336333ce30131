/*
 * Event notice popup: ShowPopup writes the message, shows the popup and can record today's date
 * under a key built from the notice id. Both buttons only hide it, and IsShowNotice is not
 * overridden, so it returns the base false.
 */
using UnityEngine;

public class UNoticeEvent : UNoticePopup
{
    UILabel NoticeLabel;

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

    public void ShowPopup(Protocol.NoticeInfo Info, bool SaveInfo)
    {
        Global.UISetLabelText(NoticeLabel, Info.Message);
        NGUITools.SetActive(this.gameObject, true);

        if (SaveInfo)
        {
            // "{0:d}" is the current culture's short date pattern, so the stored text follows the
            // device locale; notice ID 5 is saved under "NoticeEventPopup5" with that date string.
            string today_str = string.Format("{0:d}", System.DateTime.Now);
            GameDataSerializeManager.SetStringUserID("NoticeEventPopup" + Info.ID, today_str);
        }
    }
    void Init()
    {
        UILabel[] intArray = this.GetComponentsInChildren<UILabel>(true);
        for (int i = 0; i < intArray.Length; ++i)
        {
            switch (intArray[i].name)
            {
                case "NoticeLabel":
                    NoticeLabel = intArray[i];
                    break;
                case "CloseButtonLabel":
                    intArray[i].text = Global.GetUITableString(Type_UIText.NOTICE_EVNET_BUTTON_01);
                    break;
                case "OkButtonLabel":
                    intArray[i].text = Global.GetUITableString(Type_UIText.NOTICE_EVNET_BUTTON_02);
                    break;
                case "TitleLabel":
                    intArray[i].text = Global.GetUITableString(Type_UIText.NOTICE_EVNET_TEXT_01);
                    break;
            }
        }
    }

    public void OnClose()
    {
        NGUITools.SetActive(this.gameObject, false);
    }

    public void OnOK()
    {
        NGUITools.SetActive(this.gameObject, false);
    }
}
