/*
 * A rune summon panel: Awake finds its child labels, sprite and buttons by object name, sets the
 * fixed texts and applies the tutorial button state. SetInfo shows the held rune ticket count and
 * picks a lottery price row, 6 when tickets cover its price and 5 otherwise, then shows that row's
 * price and item icon. The open button handler either opens the result dialog at once during the
 * tutorial or asks for confirmation first. CurrentPrice is shared between these steps, so SetInfo
 * must run before the open button is used.
 */
using UnityEngine;
using System;
using ClientCommon;

public class URuneSummon : MonoBehaviour {
	
	// UI_Lotteryer프리팹 하위 오브젝트들
	UILabel PriceCountLabel;
	UILabel KeyCountLabel;
	UILabel RuneBoxOpenDescLabel;

	UISprite PriceItemSprite;

	/// <summary>
	/// Price row picked by SetInfo. It is read by OnReunBoxOpen and handed to the result dialog,
	/// and stays null until SetInfo finds a row.
	/// </summary>
	DBC_Lottery_Price CurrentPrice;

	#region Tutorial Object
	public GameObject Tutorial_Open;
	public GameObject Tutorial_Close;

	UIButton CloseButton;
	UIButton RuneBoxOpenButton;

	#endregion

	void Awake() {
		Init();
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void Init() {
		// Passing true also collects inactive children. Matching is by GameObject name, so a child
		// that is not found leaves its field null.
		UILabel[] labelArray = this.GetComponentsInChildren<UILabel>(true);
		for ( int i = 0; i < labelArray.Length; ++i ) {
			switch(labelArray[i].name) {
			case "RuneSummonTitleLabel":
				labelArray[i].text = Global.GetUITableString(Type_UIText.RUNE_TITLE_01);
				break;
			case "RuneBoxOpenLabel":
				labelArray[i].text = Global.GetUITableString(Type_UIText.RUNE_BUTTON_03);
				break;
			case "RuneBoxOpenDescLabel":
				RuneBoxOpenDescLabel = labelArray[i];
				break;
			case "PriceCountLabel":
				PriceCountLabel = labelArray[i];
				break;
			case "KeyCountLabel":
				KeyCountLabel = labelArray[i];
				break;
			}
		}

		UISprite[] spriteArray = this.GetComponentsInChildren<UISprite>(true);
		for ( int i = 0; i < spriteArray.Length; ++i ) {
			switch(spriteArray[i].name) {
			case "PriceItemSprite":
				PriceItemSprite = spriteArray[i];
				break;
			}
		}

		UIButton[] buttonArray = this.GetComponentsInChildren<UIButton>(true);
		for ( int i = 0; i < buttonArray.Length; ++i ) {
			switch(buttonArray[i].name)
			{
			case "CloseButton":
				CloseButton = buttonArray[i];
				break;
			case "RuneBoxOpenButton":
				RuneBoxOpenButton = buttonArray[i];
				break;
			}
		}

		// Called last so the CloseButton and RuneBoxOpenButton fields found above are already set.
		SetTutorialButtonCheck();
	}

	public void SetInfo() {
		// 현재 키 수량을 체크한다. 열쇠가 있으면 바로 룬박스 뽑기
		// 없을 경우 딕셔너리상에 설정된 아이템으로 유료로 뽑기 진행

		// 현재 보유 수량
		Global.UISetLabelText(KeyCountLabel, Global.PlayerInfo.UserInfoData.RuneTicket.ToString());

		// With tickets, row 6 is tried first. If the player has 3 tickets and row 6 costs 1, row 6
		// is kept. If row 6 costs 5, then 3 < 5 and row 5 is used, while the description keeps the
		// ticket text set above.
		if(Global.PlayerInfo.UserInfoData.RuneTicket > 0)
		{
			Global.UISetLabelText(RuneBoxOpenDescLabel, Global.GetUITableString(Type_UIText.RUNE_TEXT_22));
			CurrentPrice = DBC_Lottery_Price.GetById(6);
			if(Global.PlayerInfo.UserInfoData.RuneTicket < CurrentPrice.Price)
			{
				CurrentPrice = DBC_Lottery_Price.GetById(5);
			}
		}
		else
		{
			// Without tickets, row 5's price is formatted into the paid description text.
			CurrentPrice = DBC_Lottery_Price.GetById(5);

			if(CurrentPrice != null)
			{
				Global.UISetLabelText(RuneBoxOpenDescLabel, string.Format(Global.GetUITableString(Type_UIText.RUNE_TEXT_23),CurrentPrice.Price));
			}
		}

		if(CurrentPrice != null)
		{
			// PriceType is used as an item id, and only that item's icon is shown.
			DBC_Item item = DBC_Item.GetById(CurrentPrice.PriceType);
			if(item != null)
			{
				Global.UISetSprite(PriceItemSprite, item.Icon);	
			}

			Global.UISetLabelText(PriceCountLabel, CurrentPrice.Price.ToString());
		}
	}

	// 룬 상자 구입
	public void OnReunBoxOpen() 
	{
		string contentMsg = Global.GetUITableString(Type_UIText.RUNE_TEXT_01);

		if(CurrentPrice != null)
		{
			// Row 6 is the ticket path, so no IsBuyItem check is made here.
			if(CurrentPrice.ID == 6)
			{
				/// 튜토리얼비용이 재화소비 없기 때문에 한번 더 확인과정이 필요없다.
				/// 튜토리얼 가이드가 무시되니 무료면 그냥 바로 알려준다.
				if(GameCharacterTutorial.Get.IsTutorial())
				{
					SceneLobby lobbyForm = Global.GetLobbyScene();
					if(lobbyForm != null){
						NGUITools.SetActive(lobbyForm.RuneSummonResultDlg, true);
						lobbyForm.RuneSummonResultDlgScript.SetInfo(CurrentPrice);
						NGUITools.SetActive(this.gameObject, false); // 열쇠폼 닫기
					}
				}
				else
				{
					// The confirmation box calls ResultRunBoxOpen with the player's answer.
					UCommonMessageBoxTypeA.Get.SendMsg(contentMsg, UCommonMessageBoxTypeA.eMessageType.Message_OK_NO, ResultRunBoxOpen);
				}
			}
			else
			{
				DBC_Item item = DBC_Item.GetById(CurrentPrice.PriceType);
				if(item != null)
				{
					// Only when the price item can pay CurrentPrice.Price is the summon offered.
					// Otherwise a lack message is shown and the panel closes.
					if(Global.IsBuyItem(item, CurrentPrice.Price))
					{
						if(GameCharacterTutorial.Get.IsTutorial())
						{
							SceneLobby lobbyForm = Global.GetLobbyScene();
							if(lobbyForm != null){
								NGUITools.SetActive(lobbyForm.RuneSummonResultDlg, true);
								lobbyForm.RuneSummonResultDlgScript.SetInfo(CurrentPrice);
								NGUITools.SetActive(this.gameObject, false); // 열쇠폼 닫기
							}
						}
						else
						{
							UCommonMessageBoxTypeA.Get.SendMsg(contentMsg, UCommonMessageBoxTypeA.eMessageType.Message_OK_NO, ResultRunBoxOpen);
						}
					}
					else
					{
						Global.ItemLackMessageBox(item);
						NGUITools.SetActive(this.gameObject, false); // 열쇠폼 닫기
					}
				}
			}
		}
	}

	public void ResultRunBoxOpen(bool result) 
	{
		// A negative answer leaves the panel open, and a positive one opens the result dialog with
		// the same CurrentPrice.
		if(result)
		{
			SceneLobby lobbyForm = Global.GetLobbyScene();
			if(lobbyForm != null){
				NGUITools.SetActive(lobbyForm.RuneSummonResultDlg, true);
				lobbyForm.RuneSummonResultDlgScript.SetInfo(CurrentPrice);
				NGUITools.SetActive(this.gameObject, false); // 열쇠폼 닫기
			}
		}
	}


	public void OnClose() 
	{
		NGUITools.SetActive(this.gameObject, false); 
	}

	#region Tutorial Method

	// 튜토리얼 상태 체크
	public void SetTutorialButtonCheck() {
		if(!GameCharacterTutorial.Get.IsTutorial()) {
			if(CloseButton != null) {
				CloseButton.enabled = true;
			}

			if(RuneBoxOpenButton != null) {
				RuneBoxOpenButton.enabled = true;
			}

			NGUITools.SetActive(Tutorial_Open, false);
			NGUITools.SetActive(Tutorial_Close, false);
		}
		else {
			// Only the RUNE_DLG_OPEN tutorial state disables Close and shows the open guide. Every
			// other case enables both buttons and hides both guides.
			if(GameCharacterTutorial.Get.TutorialState == eCharTutorialState.RUNE_DLG_OPEN) {
				if(CloseButton != null) {
					CloseButton.enabled = false;
				}
				
				if(RuneBoxOpenButton != null) {
					RuneBoxOpenButton.enabled = true;
				}
				
				NGUITools.SetActive(Tutorial_Open, true);
				NGUITools.SetActive(Tutorial_Close, false);
			}
			else {
				if(CloseButton != null) {
					CloseButton.enabled = true;
				}
				
				if(RuneBoxOpenButton != null) {
					RuneBoxOpenButton.enabled = true;
				}
				
				NGUITools.SetActive(Tutorial_Open, false);
				NGUITools.SetActive(Tutorial_Close, false);
			}
		}
	}
	#endregion
}
