/*
 * A Unity store window with ruby, gold, heart and ruby-gift tabs that share one selected-tab
 * field. Awake fills the tab title labels from the UI text table, caches the store script found on
 * each list panel and picks the ruby tab as the default. Start hides all four panels and then
 * applies that tab. The toggle handlers and callers elsewhere switch tabs through OnChangeTab,
 * which sets each toggle's highlight and shows only the matching panel. The remaining methods
 * forward work to the cached store scripts, each skipped when its script is null.
 */
using UnityEngine;

public class UStoreList : MonoBehaviour {
	
    public GameObject RubyListPanel;
	public GameObject GoldListPanel;
	public GameObject HeartListPanel;
    public GameObject RubyGiftListPanel;

    //보석 UI 오브젝트
	public GameObject RubyToggle;
	public GameObject GoldToggle;
	public GameObject HeartToggle;
    public GameObject RubyGiftToggle;

    /// <summary>
    /// These references are overwritten in Init with the component found on the matching panel, but
    /// only when that panel is assigned.
    /// </summary>
    public URubyStore RubyListScript;
    public UGoldStore GoldListScript;
    public UHeartStore HeartListScript;
    public URubyGiftStoreList RubyGiftListScript;
	
    /// <summary>
    /// Holds the tab currently shown. Init sets it to ruby before Start reads it, and OnChangeTab
    /// updates it.
    /// </summary>
    eStoreSelectTab SelectTab;

	// Use this for initialization
	void Awake () 
    {
        // Awake runs before Start, so the labels, cached scripts and default tab are ready when
        // Start applies the tab.
        Init(); // 최초1번 초기화
	}

    void Start()
    {
        // All panels are hidden first so that a tab value matching no case in OnChangeTab still
        // leaves every panel hidden.
        NGUITools.SetActive(RubyListPanel, false);
        NGUITools.SetActive(GoldListPanel, false);
        NGUITools.SetActive(HeartListPanel, false);
        NGUITools.SetActive(RubyGiftListPanel, false);

        OnChangeTab(SelectTab);
    }
	// Update is called once per frame
	void Update () 
    {
	
	}

    public void OnRubyToggle()
    {
        // Clicking the tab that is already selected does nothing, so its panel is not refreshed
        // again.
        if (SelectTab != eStoreSelectTab.SELECT_RUBY)
        {
            OnChangeTab(eStoreSelectTab.SELECT_RUBY);
        }
    }

    public void OnGoldToggle()
    {
        if (SelectTab != eStoreSelectTab.SELECT_GOLD)
        {
            OnChangeTab(eStoreSelectTab.SELECT_GOLD);
        }
    }

    public void OnHeartToggle()
    {
        if (SelectTab != eStoreSelectTab.SELECT_HEART)
        {
            OnChangeTab(eStoreSelectTab.SELECT_HEART);
        }
    }

    public void OnChangeTab(eStoreSelectTab tab)
    {
        SelectTab = tab;

        // Indices 0 to 4 are cast to the tab enum. Any index that matches no case leaves both
        // objects null and is skipped. A tab is highlighted only if its numeric value falls inside
        // this range.
        for(int i=0; i<5; i++)
        {
            GameObject bg_obj = null;
            GameObject check_obj = null;

            switch((eStoreSelectTab)i)
            {
                case eStoreSelectTab.SELECT_RUBY:
                    bg_obj = Global.FindChild(RubyToggle, "bg");
                    check_obj = Global.FindChild(RubyToggle, "check");
                    break;

                case eStoreSelectTab.SELECT_GOLD:
                    bg_obj = Global.FindChild(GoldToggle, "bg");
                    check_obj = Global.FindChild(GoldToggle, "check");
                    break;

                case eStoreSelectTab.SELECT_HEART:
                    bg_obj = Global.FindChild(HeartToggle, "bg");
                    check_obj = Global.FindChild(HeartToggle, "check");
                    break;

                case eStoreSelectTab.SELECT_RUBY_GIFT:
                    bg_obj = Global.FindChild(RubyGiftToggle, "bg");
                    check_obj = Global.FindChild(RubyGiftToggle, "check");
                    break;
            }

            // The highlight is changed only when the toggle has both a "bg" and a "check" child.
            // The selected toggle hides "bg" and shows "check", and every other toggle does the
            // opposite. For example, if ruby is selected and is index 0, then i = 0 gives check
            // on, and indices 1 to 3 give bg on.
            if (bg_obj != null && check_obj != null)
            {
                if ((int)SelectTab == i)
                {
                    NGUITools.SetActive(bg_obj, false);
                    NGUITools.SetActive(check_obj, true);
                }
                else
                {
                    NGUITools.SetActive(bg_obj, true);
                    NGUITools.SetActive(check_obj, false);
                }
            }
        }

        // The gift tab swaps toggle sets. On the gift tab only its own toggle is visible. On the
        // other three tabs the ruby, gold and heart toggles are visible and the gift toggle is
        // hidden.
        switch(SelectTab)
        {
            case eStoreSelectTab.SELECT_RUBY:
                NGUITools.SetActive(RubyListPanel, true);
                NGUITools.SetActive(GoldListPanel, false);
                NGUITools.SetActive(HeartListPanel, false);
                NGUITools.SetActive(RubyGiftListPanel, false);

                NGUITools.SetActive(RubyToggle, true);
                NGUITools.SetActive(GoldToggle, true);
                NGUITools.SetActive(HeartToggle, true);
                NGUITools.SetActive(RubyGiftToggle, false);
                break;

            case eStoreSelectTab.SELECT_GOLD:
                NGUITools.SetActive(RubyListPanel, false);
                NGUITools.SetActive(GoldListPanel, true);
                NGUITools.SetActive(HeartListPanel, false);
                NGUITools.SetActive(RubyGiftListPanel, false);

                NGUITools.SetActive(RubyToggle, true);
                NGUITools.SetActive(GoldToggle, true);
                NGUITools.SetActive(HeartToggle, true);
                NGUITools.SetActive(RubyGiftToggle, false);
                break;

            case eStoreSelectTab.SELECT_HEART:
                NGUITools.SetActive(RubyListPanel, false);
                NGUITools.SetActive(GoldListPanel, false);
                NGUITools.SetActive(HeartListPanel, true);
                NGUITools.SetActive(RubyGiftListPanel, false);

                NGUITools.SetActive(RubyToggle, true);
                NGUITools.SetActive(GoldToggle, true);
                NGUITools.SetActive(HeartToggle, true);
                NGUITools.SetActive(RubyGiftToggle, false);
                break;

            case eStoreSelectTab.SELECT_RUBY_GIFT:
                NGUITools.SetActive(RubyListPanel, false);
                NGUITools.SetActive(GoldListPanel, false);
                NGUITools.SetActive(HeartListPanel, false);
                NGUITools.SetActive(RubyGiftListPanel, true);

                NGUITools.SetActive(RubyToggle, false);
                NGUITools.SetActive(GoldToggle, false);
                NGUITools.SetActive(HeartToggle, false);
                NGUITools.SetActive(RubyGiftToggle, true);
                break;

            default:
                break;
        }
    }

    void Init()
    {
        // Passing true includes labels on inactive children, which matters because the panels may
        // be hidden when this runs.
        UILabel[] tablelist = GetComponentsInChildren<UILabel>(true);
        for (int i = 0; i < tablelist.Length; i++)
        {
            // Label names must match exactly, including the "Titel" spellings. Both the checked
            // and unchecked label of each tab get the same text, so the title reads the same in
            // either state. Labels with other names are left as they are.
            switch (tablelist[i].name)
            {
                case "GoldUncheckTitleLabel":
                    tablelist[i].text = Global.GetUITableString(Type_UIText.GOLD_TITLE_01);
                    break;
                case "GoldCheckTitleLabel":
                    tablelist[i].text = Global.GetUITableString(Type_UIText.GOLD_TITLE_01);
                    break;
                case "HeartUncheckTitleLabel":
                    tablelist[i].text = Global.GetUITableString(Type_UIText.HEART_TITLE_01);
                    break;
                case "HeartCheckTitleLabel":
                    tablelist[i].text = Global.GetUITableString(Type_UIText.HEART_TITLE_01);
                    break;
                case "RubyUncheckTitleLabel":
                    tablelist[i].text = Global.GetUITableString(Type_UIText.CRYSTAL_TITLE_01);
                    break;
                case "RubyCheckTitelLabel":
                    tablelist[i].text = Global.GetUITableString(Type_UIText.CRYSTAL_TITLE_01);
                    break;
                case "RubyGiftUncheckTitleLabel":
                    tablelist[i].text = Global.GetUITableString(Type_UIText.CRYSTAL_GIFT_TITLE_01);
                    break;

                case "RubyGiftCheckTitelLabel":
                    tablelist[i].text = Global.GetUITableString(Type_UIText.CRYSTAL_GIFT_TITLE_01);
                    break;
            }
        }

        // GetComponent can still return null here if the panel lacks the script. The null checks
        // in the later methods cover that case.
        if (RubyGiftListPanel != null)
        {
            RubyGiftListScript = RubyGiftListPanel.GetComponent<URubyGiftStoreList>();
        }

        if (RubyListPanel != null)
        {
            RubyListScript = RubyListPanel.GetComponent<URubyStore>();
        }

        if(GoldListPanel != null)
        {
            GoldListScript = GoldListPanel.GetComponent<UGoldStore>();
        }

        if (HeartListPanel != null)
        {
            HeartListScript = HeartListPanel.GetComponent<UHeartStore>();
        }

        // 보석탭을 기본값으로 넣겠다
        SelectTab = eStoreSelectTab.SELECT_RUBY;
    }

    public void DefaultChangePostion()
    {
        if(RubyListScript != null)
        {
            // Each list is given 0 and the player's count for that store type. Lists whose script
            // was not cached are skipped.
            RubyListScript.RubyStoreListBoxBoxInfo.ChangeItemPosition(0, Global.PlayerInfo.GetRubyStoreCount());
        }

        if(GoldListScript != null)
        {
            GoldListScript.GoldStoreListBoxBoxInfo.ChangeItemPosition(0, Global.PlayerInfo.GetGoldStoreCount());
        }

        if (HeartListScript != null)
        {
            HeartListScript.HeartStoreListBoxBoxInfo.ChangeItemPosition(0, Global.PlayerInfo.GetHeartStoreCount());
        }

        if(RubyGiftListScript != null)
        {
            RubyGiftListScript.RubyGiftStoreListBoxBoxInfo.ChangeItemPosition(0, Global.PlayerInfo.GetRubyGiftStoreCount());
        }
 	}

    public void OnClose()
    {
        // Only this window's object is deactivated. The selected tab is kept, so the window shows
        // the same tab when it is shown again.
        NGUITools.SetActive(this.gameObject, false);
    }

    public void SetFriendInfo(ClientFriendData friendData)
    {
        // Friend data is passed only to the gift list. It has no effect if that list's script was
        // not found in Init.
        if (RubyGiftListScript != null)
        {
            RubyGiftListScript.SetFriendInfo(friendData);
        }
    }


}
