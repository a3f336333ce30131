/*
 * Login-streak reward panel with three tiers: 3 consecutive days, 7 days, and every day of the
 * current month. Init reads Global.signCount and Global.conRewards to colour each tier's banner
 * and to show either a claimed mark or a claim button per tier. It also fills each tier's hidden
 * "items" sprites with reward icons and counts. The claim handlers log an analytics event and send
 * a daily-sign request for the tier only when the streak meets its threshold; the panel itself is
 * not refreshed here after a claim.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Protocol;

public class UCountAward : MonoBehaviour {

    public GameObject item1;
    public GameObject item2;
    public GameObject item3;
	public UIButton bt1;
    public UIButton bt2;
    public UIButton bt3;
	public UISprite lingquok1;
    public UISprite lingquok2;
    public UISprite lingquok3;
	public UILabel lb1;
	public UILabel lb2;
	public UILabel lb3;
    private int signCount;

	void Awake()
	{			
		Init();
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void OnTakeFirst()
	{
		Dictionary<string, object> dic = new Dictionary<string, object>();
		dic.Add("领取3天奖励", "领取");
        TalkingDataGA.OnEvent("登陆奖励", dic);
		OnTake(0);
	}
	
	public void OnTakeSecond()
	{
		Dictionary<string, object> dic = new Dictionary<string, object>();
		dic.Add("领取7天奖励", "领取");
        TalkingDataGA.OnEvent("登陆奖励", dic);
		OnTake(1);
	}
	public void OnTakeThird()
	{
		Dictionary<string, object> dic = new Dictionary<string, object>();
		dic.Add("领取全月奖励", "领取");
        TalkingDataGA.OnEvent("登陆奖励", dic);
		OnTake(2);
	}
	/// <summary>
	/// Tier thresholds: index 0 needs signCount of at least 3, index 1 at least 7, and index 2
	/// exactly the number of days in this month, e.g. 31 in a 31-day month. The request's second
	/// argument is 3, 7 or 99 respectively, and below the threshold nothing is sent.
	/// </summary>
	public void OnTake(int index)
	{
		DateTime date = DateTime.Now;
		int num = DateTime.DaysInMonth(date.Year, date.Month);
		Debug.Log("currentMonthdays=====>" + num);
		if (index == 0)
		{
			if (3 <= Global.signCount)
			{
				GameNetSendWrapperManager.Get.SendDailySign(2,3);//领取连续签到奖励
			}
		}
		else if(index == 1)
		{
			if (7 <= Global.signCount)
			{
				GameNetSendWrapperManager.Get.SendDailySign(2, 7);//领取连续签到奖励
			}
		}
		else if (index == 2)
		{
			if (num == Global.signCount)
			{
				GameNetSendWrapperManager.Get.SendDailySign(2, 99);//领取连续签到奖励
			}	
		}
        

	}
	
	public void OnClose()
	{
		NGUITools.SetActive(gameObject, false);
	}
	public void Init()
    {
        List<ConRewards> lscr = Global.conRewards;
        signCount = Global.signCount;
        UISprite[] usps1 = item1.GetComponentsInChildren<UISprite>();
        UISprite[] usps2 = item2.GetComponentsInChildren<UISprite>();
        UISprite[] usps3 = item3.GetComponentsInChildren<UISprite>();
        List<UISprite> lsp1 = new List<UISprite>();
        List<UISprite> lsp2 = new List<UISprite>();
        List<UISprite> lsp3 = new List<UISprite>();
		UILabel[] lab1 = item1.GetComponentsInChildren<UILabel>();
        UILabel[] lab2 = item2.GetComponentsInChildren<UILabel>();
        UILabel[] lab3 = item3.GetComponentsInChildren<UILabel>();
		GameObject[] gos = new GameObject[3] { item1, item2, item3 };
		// Only the first two tier headings take their day counts from conRewards; the third
		// heading keeps its prefab text.
		lb1.GetComponent<UILabel>().text = "连续签到" + Global.conRewards[0].dayCount.ToString() + "天";
		lb2.GetComponent<UILabel>().text = "连续签到" + Global.conRewards[1].dayCount.ToString() + "天";
        DateTime date = DateTime.Now;
        int num = DateTime.DaysInMonth(date.Year, date.Month);
		for(int i = 0;i < 3;i ++)
		{
			GameObject go = gos[i];
			UISprite[] usps = go.GetComponentsInChildren<UISprite>();
			UISprite usp = null;
			// If several sprites are named lingqu, the last one found is used.
			foreach(UISprite item in usps)
			{
				if(item.name == "lingqu")
				{
					usp = item;
				}
			}
			// The banner uses the bunner sprite when the tier's threshold is met, by the same
			// tests as OnTake, and hui otherwise.
			if(i == 0 && 3 <= Global.signCount)
			{
				if (usp != null)
				{
					usp.spriteName = "bunner";
				}
			}
			else if(i == 1 && 7 <= Global.signCount)
			{
				if (usp != null)
				{
					usp.spriteName = "bunner";
				}
			}
			else if (i == 2 && num == Global.signCount)
			{
				if (usp != null)
				{
					usp.spriteName = "bunner";
				}
			}
			else
			{
				if (usp != null)
				{
					usp.spriteName = "hui";
				}
			}
		}
		// Every sprite named items starts hidden; SetAward then shows one per reward in that tier.
		for(int i2 = 0;i2 < usps1.Length;i2 ++)
		{
			if(usps1[i2].name == "items"){
				lsp1.Add(usps1[i2]);
				NGUITools.SetActive(usps1[i2].gameObject, false);
			}
		}
		for(int i2 = 0;i2 < usps2.Length;i2 ++)
		{
			if(usps2[i2].name == "items"){
				lsp2.Add(usps2[i2]);
				NGUITools.SetActive(usps2[i2].gameObject, false);
			}
		}
		for(int i2 = 0;i2 < usps3.Length;i2 ++)
		{
			if(usps3[i2].name == "items"){
				lsp3.Add(usps3[i2]);
				NGUITools.SetActive(usps3[i2].gameObject, false);
			}
		}
		setGetAlready();
        SetAward(lsp1, lab1, 0);
        SetAward(lsp2, lab2, 1);
        SetAward(lsp3, lab3, 2);
    }
	
	public void setGetAlready()
	{
		UIButton[] btns = new UIButton[3]{bt1, bt2, bt3};
		UISprite[] usps = new UISprite[3]{lingquok1,lingquok2,lingquok3};
        // Reward i maps to button and claimed mark i, so conRewards is expected to hold no more
        // than three entries.
        for (int i = 0; i < Global.conRewards.Count; i++)
        {
            ConRewards con = Global.conRewards[i];
            if (con.isDraw)
            {
				NGUITools.SetActive(btns[i].gameObject, false);
				NGUITools.SetActive(usps[i].gameObject, true);
            }
			else
			{
				NGUITools.SetActive(btns[i].gameObject, true);
				NGUITools.SetActive(usps[i].gameObject, false);
			}
        }
	}

    /// <summary>
    /// For reward i, this shows item sprite i and writes its count to the item's label at i + 1,
    /// skipping the first label. A tier therefore needs at least as many items sprites as rewards,
    /// plus one more label.
    /// </summary>
    void SetAward(List<UISprite> lsp1, UILabel[] clb1,int index)
    {
		int num = index;
        List<ConRewards> lscr = Global.conRewards;
        for (int i = 0; i < lscr[num].rewards.Count; i++)
        {
			NGUITools.SetActive(lsp1[i].gameObject, true);
            int icon = lscr[num].rewards[i].RewardItemId;
            UISprite usp1 = lsp1[i];
            clb1[i + 1].text = "x" + lscr[num].rewards[i].RewardItemCount;
			Debug.Log("data.rewards[0].RewardItemId = " + lscr[num].rewards[0].RewardItemId);
			Debug.Log("data.rewards[0].RewardType = " + lscr[num].rewards[0].RewardType);
				// The icon is looked up by RewardItemId in the table for its type: pets and
				// artifacts have their own tables, while gold, weapons, hearts and crystals share
				// DBC_Item. Any other type keeps the sprite's current image.
				switch (lscr[num].rewards[i].RewardType)
				{
					case Type_Item.Pet:
						DBC_Attribute_Pet pet = DBC_Attribute_Pet.GetById(icon);
						usp1.GetComponent<UISprite>().spriteName = pet.Icon;
						break;
					case Type_Item.Artifact:
						DBC_Attribute_Artifact att = DBC_Attribute_Artifact.GetById(icon);
						usp1.GetComponent<UISprite>().spriteName = att.Icon;
						break;
					case Type_Item.Gold:
						DBC_Item dt = DBC_Item.GetById(icon);
						usp1.GetComponent<UISprite>().spriteName = dt.Icon;
						break;
					case Type_Item.Weapon:
						DBC_Item dbw1 = DBC_Item.GetById(icon);
						usp1.GetComponent<UISprite>().spriteName = dbw1.Icon;
						break;
                	case Type_Item.Heart:
                    	DBC_Item dbcd1 = DBC_Item.GetById(icon);
                    	usp1.GetComponent<UISprite>().spriteName = dbcd1.Icon;
						break;
                	case Type_Item.Crystal:
                    	DBC_Item dbcd = DBC_Item.GetById(icon);
                    	usp1.GetComponent<UISprite>().spriteName = dbcd.Icon;
						break;
				}
        }
    }
}
