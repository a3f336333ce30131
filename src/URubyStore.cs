/*
 * Drives the ruby store screen. Awake finds child labels by name, sets the button texts, and gives
 * OnUpdateItem to the list box as its item callback. Update forwards every frame to the list box,
 * whose grid helper calls OnUpdateItem for each visible slot. That call binds the store entry and
 * the gift entry at the slot index to the slot's URubyStoreItem. OnEnable shows or hides the
 * coupon button from Global.CouponEnable and sets the event label text.
 */
using UnityEngine;
using Protocol;

public class URubyStore : MonoBehaviour
{

    public UnityEngine.GameObject CouponButtonObject;
    public UnityEngine.GameObject EventLabelObject;
    /////////////////////////////////////////
    //////////////////////////////
    private UILabel EventLabel;
    /////////////////////////////////////////
    //////////////////////////////

    //리스트 박스의 프로퍼티
    public URubyStoreListBox RubyStoreListBoxBoxInfo;

	private void Awake()
    {
        // 초기화
        this.Init();

		// From here on the list box's grid helper calls OnUpdateItem for each slot it draws,
		// starting at its first Update.
		RubyStoreListBoxBoxInfo.Init(this.OnUpdateItem);

    }


    /// <summary>
    /// Returning false makes the grid helper free the slot's object and drop the slot. That happens
    /// when no store entry comes back for the index or the object has no URubyStoreItem.
    /// forceUpdate is true when RefreshAll redraws the slots and false while scrolling.
    /// </summary>
    bool OnUpdateItem(int index, GameObject itemObject, bool forceUpdate)
    {

        ClientStoreItemData Info = Global.PlayerInfo.GetRubyStoreData(index);
        if (null == Info)
        {
            return false;
        }

        URubyStoreItem item = itemObject.GetComponent<URubyStoreItem>();
        if (null == item)
        {
            return false;
        }
        // The gift entry for the same index is not null-checked and goes to ChangeInfo exactly as
        // returned.
        ClientStoreItemData giftInfo = Global.PlayerInfo.GetRubyGiftStoreData(index);

        item.ChangeInfo(Info, giftInfo, forceUpdate);


        return true;
    }

    private void OnEnable()
    {

        // The scan stops at the first store entry whose RateDiscount is null or empty.
        bool bhotEvent = false;
         for (int i = 0; i < Global.PlayerInfo.RubyStoreDataList.Count; i++)
        {
            if (string.IsNullOrEmpty(Global.PlayerInfo.RubyStoreDataList[i].AttributeStore.RateDiscount))
            {
                bhotEvent = true;
                break;
            }
        }

        if (Global.CouponEnable == true)
        {
            NGUITools.SetActive(CouponButtonObject, true);

        }
        else
        {
            NGUITools.SetActive(CouponButtonObject, false);
        }

        // The event script from DBC_Message_Event is used only while the daily event is
        // PayBackDay, it isn't done yet, and an entry exists for it. Every other path sets the
        // UI_TEXT_70 string.
        if ((Global.IsDoneDailyEvent == false) && (Global.DailyEvent == Type_DailyEvent.PayBackDay))
        {
            DBC_Message_Event eventInfo = DBC_Message_Event.GetById((int)Type_DailyEvent.PayBackDay);

            if (eventInfo != null)
            {
                // EventLabel is filled by Init during Awake, which Unity runs before OnEnable. It
                // stays null if no child label is named "EventLabel".
                Global.UISetLabelText(EventLabel, eventInfo.CrystalShopScript);

            }
            else
            {
                if (bhotEvent == true)
                {
                    Global.UISetLabelText(EventLabel, Global.GetUITableString(Type_UIText.UI_TEXT_70));
                }
                else
                {
                    Global.UISetLabelText(EventLabel, Global.GetUITableString(Type_UIText.UI_TEXT_70));
                }
            }

        }
        else
        {
            if (bhotEvent == true)
            {
                Global.UISetLabelText(EventLabel, Global.GetUITableString(Type_UIText.UI_TEXT_70));
            }
            else
            {
                Global.UISetLabelText(EventLabel, Global.GetUITableString(Type_UIText.UI_TEXT_70));
            }
        }
    }
    // Use this for initialization
    void Start()
	{

    }

    // Update is called once per frame
    void Update()
    {
        //////////////////////////////////////////
        // 상점 리스트 박스
        this.RubyStoreListBoxBoxInfo.Update();
    }


    #region 초기화

    private void Init()
    {

        // Passing true includes labels on inactive children. Each label is matched by its
        // GameObject name, and unknown names are left untouched.
        UILabel[] LabelList_ = this.gameObject.GetComponentsInChildren<UILabel>(true);

        for (int i = 0; i < LabelList_.Length; ++i)
        {
            switch (LabelList_[i].name)
            {
                case "BonusStoreButtonLabel":
                    {
                        LabelList_[i].text = Global.GetUITableString(Type_UIText.CRYSTAL_BUTTON_02);
                    }
                    break;
                case "CouponButtonLabel":
                    {
                        LabelList_[i].text = Global.GetUITableString(Type_UIText.CRYSTAL_BUTTON_03);
                    }
                    break;
                case "EventLabel":
                    {
                        EventLabel = LabelList_[i];
                    }
                    break;
            }
        }        
    }

    #endregion
}
