/*
 * Invitation reward popup: SetInfo puts the invite count into the title and lists the reward items
 * from a DBC_Invitation_Reward row, which is formatted into the description label.
 */
using UnityEngine;

public class UNoticeEventInvite : UNoticePopup {

    UILabel InviteCountDescLabel;
    UILabel TitleLabel;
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

    /// <summary>
    /// Overrides the base false, so this popup reports itself as a notice to show.
    /// </summary>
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
                case "CloseButtonLabel":
                    intArray[i].text = Global.GetUITableString(Type_UIText.EVNET_INVITE_BUTTON_01);
                    break;
                case "TitleLabel":
                    TitleLabel = intArray[i];
                    break;
                case "InviteCountDescLabel":
                    InviteCountDescLabel = intArray[i];
                    break;
            }
        }
    }

    /// <summary>
    /// Writes to the labels that Init caches in Awake, so the object must have been activated once
    /// before this call.
    /// </summary>
    public void SetInfo(DBC_Invitation_Reward invite, int inviteCount)
    {
        Global.UISetLabelText(TitleLabel, string.Format(Global.GetUITableString(Type_UIText.EVNET_INVITE_TEXT_02),inviteCount));
        // Each of the three item slots adds "name count" only when its count is above 0 and its
        // item id is found, with a ", " separator only once text exists. For example, slot 1 count
        // 0, slot 2 Sword 1 and slot 3 Potion 5 give "Sword 1, Potion 5".
        string rewardDesc = string.Empty;
        if (invite.Item_Count01 > 0)
        {
            DBC_Item item = DBC_Item.GetById(invite.ItemID01);
            if (item != null)
            {
                if (!string.IsNullOrEmpty(rewardDesc))
                {
                    rewardDesc += string.Format(", {0} {1}", item.Item_Name, invite.Item_Count01);
                }
                else
                {
                    rewardDesc += string.Format("{0} {1}", item.Item_Name, invite.Item_Count01);
                }
            }
        }

        if (invite.Item_Count02 > 0)
        {
            DBC_Item item = DBC_Item.GetById(invite.ItemID02);
            if (item != null)
            {
                if (!string.IsNullOrEmpty(rewardDesc))
                {
                    rewardDesc += string.Format(", {0} {1}", item.Item_Name, invite.Item_Count02);
                }
                else
                {
                    rewardDesc += string.Format("{0} {1}", item.Item_Name, invite.Item_Count02);
                }
            }
        }

        if (invite.Item_Count03 > 0)
        {
            DBC_Item item = DBC_Item.GetById(invite.ItemID03);
            if (item != null)
            {
                if (!string.IsNullOrEmpty(rewardDesc))
                {
                    rewardDesc += string.Format(", {0} {1}", item.Item_Name, invite.Item_Count03);
                }
                else
                {
                    rewardDesc += string.Format("{0} {1}", item.Item_Name, invite.Item_Count03);
                }
            }
        }

        // If every slot is skipped, rewardDesc stays empty and the format text gets an empty
        // string.
        Global.UISetLabelText(InviteCountDescLabel, string.Format( Global.GetUITableString(Type_UIText.EVNET_INVITE_TEXT_01),rewardDesc));
    }

    public void OnClose()
    {
        NGUITools.SetActive(this.gameObject, false);
    }
}
