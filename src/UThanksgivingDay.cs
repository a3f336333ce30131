/*
 * Fills an event popup. Awake runs Init, which finds child labels and sprites by object name,
 * writes the fixed texts once and keeps the rest in fields. Update then rewrites, every frame, the
 * event item count, the event end time and three reward rows read from reward records 1 to 3, so
 * changes to the shared Global values show without a refresh call. SetInfo, called on each enable,
 * does nothing. OnClose only deactivates the object, which also stops Update until it is shown
 * again.
 */
using UnityEngine;

public class UThanksgivingDay : MonoBehaviour
{
	private UILabel ItemCountLabel,PeriodDescLabel,RewardItemDescLabel_01,RewardItemCountLabel_01,RewardItemDescLabel_02,RewardItemCountLabel_02,
		RewardItemDescLabel_03,RewardItemCountLabel_03;
	private UISprite RewardItemSprite_01,RewardItemSprite_02,RewardItemSprite_03;
	
	void Awake() {
		Init ();
	}
	
	void OnEnable() {
		SetInfo ();
	
	}
	
	void Update() {
		string content;	
		// The outer string.Format has no arguments and only reparses the text, so a count of 5
		// shows x5.
		content = string.Format (string.Format ("x{0}", Global.ThankgivingEvent_Item_Count));
		Global.UISetLabelText (ItemCountLabel, content);
		
		// The UI_TEXT_269 template receives year, month, day, hour and minute as arguments 0 to 4.
		content = string.Format (Global.GetUITableString (Type_UIText.UI_TEXT_269),Global.ThankgivigEndTime.Year,Global.ThankgivigEndTime.Month,Global.ThankgivigEndTime.Day,Global.ThankgivigEndTime.Hour,Global.ThankgivigEndTime.Minute);
		Global.UISetLabelText (PeriodDescLabel, content);

		DBC_ThanksGiving_EventReward dbcThanksgivingEventReward_01 = DBC_ThanksGiving_EventReward.GetById(1);
		// A missing record leaves the row's labels and sprite as they were. The same holds for the
		// item lookup below and for rows 2 and 3.
		if(dbcThanksgivingEventReward_01 != null)
		{
			// UI_TEXT_268 receives the cake count needed for this reward, and the count label then
			// shows the reward amount, as x10 for 10.
			content = string.Format (Global.GetUITableString (Type_UIText.UI_TEXT_268),dbcThanksgivingEventReward_01.EventCake_Count);
			Global.UISetLabelText (RewardItemDescLabel_01, content);
			Global.UISetLabelText (RewardItemCountLabel_01, string.Format("x{0}",dbcThanksgivingEventReward_01.Reward_Count));
			
			DBC_Item dbcItem = DBC_Item.GetById(dbcThanksgivingEventReward_01.Reward_Item);
			if(dbcItem != null) {
				Global.UISetSprite(RewardItemSprite_01, dbcItem.Icon);
			}
		}
		
		
		DBC_ThanksGiving_EventReward dbcThanksgivingEventReward_02 = DBC_ThanksGiving_EventReward.GetById(2);
		if(dbcThanksgivingEventReward_02 != null)
		{
			content = string.Format (Global.GetUITableString (Type_UIText.UI_TEXT_268),dbcThanksgivingEventReward_02.EventCake_Count);
			Global.UISetLabelText (RewardItemDescLabel_02, content);
			Global.UISetLabelText (RewardItemCountLabel_02, string.Format("x{0}",dbcThanksgivingEventReward_02.Reward_Count));
			DBC_Item dbcItem = DBC_Item.GetById(dbcThanksgivingEventReward_02.Reward_Item);
			if(dbcItem != null) {
				Global.UISetSprite(RewardItemSprite_02, dbcItem.Icon);
			}
		}
		
		
		DBC_ThanksGiving_EventReward dbcThanksgivingEventReward_03 = DBC_ThanksGiving_EventReward.GetById(3);
		if(dbcThanksgivingEventReward_03 != null)
		{
			content = string.Format (Global.GetUITableString (Type_UIText.UI_TEXT_268),dbcThanksgivingEventReward_03.EventCake_Count);
			Global.UISetLabelText (RewardItemDescLabel_03, content);
			Global.UISetLabelText (RewardItemCountLabel_03, string.Format("x{0}",dbcThanksgivingEventReward_03.Reward_Count));
			
			DBC_Item dbcItem = DBC_Item.GetById(dbcThanksgivingEventReward_03.Reward_Item);
			if(dbcItem != null) {
				Global.UISetSprite(RewardItemSprite_03, dbcItem.Icon);
			}
		}
		
	}
	
	public void SetInfo() {
	}
	
	private void Init() {
		// Passing true also returns inactive children, so rows hidden at start are still found. A
		// label whose name matches no case is left alone, and a field whose object is absent stays
		// null.
		UILabel[] labels = this.GetComponentsInChildren<UILabel> (true);
		for (int i = 0; i < labels.Length; i++) {
			switch (labels [i].name) {
			case "ThanksgivingDayTitleLabel":
				labels [i].text = Global.GetUITableString (Type_UIText.UI_TEXT_270);
				break;
			case "CurrentItemDescLabel":
				labels [i].text = Global.GetUITableString (Type_UIText.UI_TEXT_263);
				break;
			case "OkLabel":
				labels[i].text = Global.GetUITableString(Type_UIText.UI_TEXT_142);
				break;
			case "PeriodDescLabel":
				PeriodDescLabel = labels[i] ;
				break;
			case "ItemCountLabel":
				ItemCountLabel = labels[i] ;
				break;
			case "RewardItemDescLabel_01":
				RewardItemDescLabel_01 = labels[i] ;
				break;
			case "RewardItemCountLabel_01":
				RewardItemCountLabel_01 = labels[i] ;
				break;
			case "RewardItemDescLabel_02":
				RewardItemDescLabel_02 = labels[i] ;
				break;
			case "RewardItemCountLabel_02":
				RewardItemCountLabel_02 = labels[i] ;
				break;
			case "RewardItemDescLabel_03":
				RewardItemDescLabel_03 = labels[i] ;
				break;
			case "RewardItemCountLabel_03":
				RewardItemCountLabel_03 = labels[i] ;
				break;
			}
		}
		
		
		UISprite[] sprites = this.GetComponentsInChildren<UISprite> (true);
		for (int i = 0; i < sprites.Length; i++) {
			switch(sprites[i].name) {
			case "RewardItemSprite_01":
				RewardItemSprite_01 = sprites[i];
				break;
			case "RewardItemSprite_02":
				RewardItemSprite_02 = sprites[i] ;
				break;
			case "RewardItemSprite_03":
				RewardItemSprite_03 = sprites[i] ;
				break;
			}
		}
	}
	
	/// <summary>
	/// Reopening the object runs OnEnable and Update again, but not Init, so the cached fields are
	/// reused.
	/// </summary>
	public void OnClose() {
		NGUITools.SetActive(this.gameObject, false) ;
	}
}
