using System;
using System.Collections.Generic;
using UnityEngine;
using Protocol;

public class SceneLobby : BaseScene
{
	public GameObject UILobbyRoot;
	public GameObject CharacterStatePanel;
	public GameObject RuneHoldPanel;
	public GameObject StoryActStageListPanel;
	public GameObject FriendInfoPanel;
	public GameObject StoreListPanel;
	public GameObject CharacterListPanel;
	public GameObject MailListPanel;
	public GameObject SetupPanel;
	public GameObject UserInfoPanel;
	public GameObject AboutPanel;
	public GameObject RuneSummonPanel;
	public GameObject CharacterUpgradeDlgPanel;
	public GameObject PetUpgradeDlgPanel;
	public GameObject FriendInviteListPanel;
	public GameObject HeartGiftFriendListPanel;
	public GameObject ReadyStorePanel;
	public GameObject RuneSummonResultDlg;
	public GameObject DayofWeekStagePanel;
	public GameObject RankDungeonPanel;
	public GameObject RankDungeonItemInfoPanel;
	public GameObject RankDungeonRewardPanel;
	
	public GameObject WeaponInfoDlg;
	public GameObject WeaponEnchantDlg;
	public GameObject WeaponEnchantResultDlg;
	public GameObject WeaponRecallResultDlg;
	public GameObject SymbolChangeSlotDlg;
	public GameObject SymbolSlotOpenDlg;
	public GameObject SymbolChangeDlg;
	public GameObject SymbolMolderDlg;
	public GameObject SymbolMolderResultDlg;
	public GameObject SymbolRecallResultDlg;
	public GameObject NoticeAttendanceCardEventResult;
	public GameObject SymbolMolderSelectListPanel;
	public GameObject EventStorePanel;
	public GameObject CharacterBuyResult;
	public GameObject CharacterLevelUpResult;
	public GameObject RewardPanel;
	public GameObject HelpFriendListPanel;
	public GameObject CharBuyDlg;
	public GameObject ConditionUpgradePanel;
	public GameObject WeaponRecallTypeSelectDlg;
	public GameObject BroadcastMessageListPanel;
	public GameObject RubyGiftFriendListPanel;
	public GameObject CharChangePopupPanel;
	public GameObject DailyRewardPanel;
	public GameObject ThanksgivingDayPanel;
	public GameObject WeaponEnchantSelectListPanel;
	public GameObject BeginnerSetStorePanel;
	public GameObject RankSelfPanel;
	public GameObject EveryDayLogin;


	private List<GameObject> TweenOpenListWnd = new List<GameObject>();
	private List<GameObject> TweenCloseListWnd = new List<GameObject>();
	
	public SceneLobbyCommon SceneLobbyCommonScript				{ get; protected set; }
	public UCharacterState CharacterStatePanelScript			{ get; protected set; }
	public URuneHold RuneHoldScript								{ get; protected set; }	
	public UFriendInfo FriendInfoPanelScript					{ get; protected set; }	
	public UStoreList StoreListPanelScript						{ get; protected set; }
	public UCharacterList CharacterListPanelScript				{ get; protected set; }
	public UMailListNew MailListPanelScript						{ get; protected set; }	
	public USetup SetupPanelScript								{ get; protected set; }	
	public UUserInfo UUserInfoScript                            { get; protected set; }
	public URuneSummon RuneSummonPanelScript					{ get; protected set; }	
	public UCharacterUpgradeDlg CharacterUpgradeDlgScript		{ get; protected set; }
	public UPetUpgradeDlg PetUpgradeDlgPanelScript				{ get; protected set; }	
	public UFriendInviteList FriendInviteListPanelScript		{ get; protected set; }
	public UHeartGiftFriendList HeartGiftFriendListScript		{ get; protected set; }
	public UReadyStore ReadyStoreScript							{ get; protected set; }
	public UDayofWeekStage DayofWeekStageScript					{ get; protected set; }
	public USymbolChangeSlotDlg SymbolChangeSlotDlgScript		{ get; protected set; }
	public USymbolSlotOpen SymbolSlotOpenScript					{ get; protected set; }
	public USymbolChangeDlg SymbolChangeDlgScript				{ get; protected set; }
	public USymbolMolderDlg SymbolMolderDlgScript				{ get; protected set; }
	public USymbolMolderResultDlg SymbolMolderResultDlgScript	{ get; protected set; }
	public USymbolRecallResultDlg SymbolRecallResultDlgScript	{ get; protected set; }
	public UWeaponInfoDlg WeaponInfoDlgScript					{ get; protected set; }
	public UWeaponEnchantDlg WeaponEnchantDlgScript				{ get; protected set; }
	public UWeaponEnchantResultDlg WeaponEnchantResultDlgScript	 { get; protected set; }
	public UWeaponRecallResultDlg WeaponRecallResultDlgScript	{ get; protected set; }
	public UNoticeAttendanceCardEventResult NoticeAttendanceCardEventResultScript	{ get; protected set; }
	public URuneSummonResultDlg RuneSummonResultDlgScript		{ get; protected set; }
	public USymbolMolderSelectList SymbolMolderSelectListScript	{ get; protected set; }
	public UEventStore EventStoreScript							{ get; protected set; }
	public UCharacterBuyResult CharacterBuyResultScript			{ get; protected set; }
	public UCharacterLevelUpResult CharacterLevelUpResultScript	{ get; protected set; }
	public UHelpFriendList HelpFriendListScript					{ get; protected set; }
	public UCharBuyDlg CharBuyDlgScript							{ get; protected set; }
	public UConditionUpgrade ConditionUpgradeScript				{ get; protected set; }
	public UWeaponRecallTypeSelect WeaponRecallTypeSelectScript	{ get; protected set; }
	public UBroadcastMessageList BroadcastMessageListScript		{ get; protected set; }
	public URubyGiftFriendList RubyGiftFriendListScript			{ get; protected set; }
	public URankDungeonList RankDungeonScript					{ get; protected set; }
	public URankDungeonItemInfo RankDungeonItemInfoScript		{ get; protected set; }
	public URankDungeonReward RankDungeonRewardScript			{ get; protected set; }
	public UCharChangePopup CharChangePopupScript				{ get; protected set; }
	public UThanksgivingDay ThanksgivingDayScript				{ get; protected set; }
	public UStoryActStageList StoryActStageListScript			{ get; protected set; }
	public UWeaponEnchantSelectList WeaponEnchantSelectListScript { get; protected set; }
	public UBeginerSetStore BeginerSetStoreScript				{ get; protected set; }

	private EndTimeUtil		EndTime = new EndTimeUtil();
	public static	bool	ToSelect = false;

	public  int buyID=1;
	public int buytype=1;

	public GameObject weaponlock;
    public GameObject petlock;
    public GameObject symbollock;
    public GameObject daylock;
    public GameObject wuxianlock;
    
    public static int weaponopenCount=3;
    public static int petopenCount=2;
    public static int symbolopenCount=7;
    public static int daymodelopenCount=8;
    public static int wuxianopenCount=15;
	public static bool isLoginUpdate=true;
	///////////////////////
	public GameObject	gameSystemOpen;
	public UISprite		openicon;
	public GameObject	gamesytemNotOpen;
	public UISprite		notopenicon;
	public UILabel		openLabel;
	///////////////////////
	//任务系统
	public GameObject TaskStagePanel;
	public UTaskViewManager taskViewManagerscript;
	
	public GameObject BGM { get; set; }
	
	//支付需要的参数
	private static string paymessage=string.Empty;
	private static string paytypemessage=string.Empty;
	
	#region new task handling
	public void ntStory_Tutorial ()
	{
		int curLevel = getStageCount();

		if (curLevel == 0) {
			GameObject redraw = Global.FindChild (RuneHoldPanel, "ButtonOption");
			GameObject Story = Global.FindChild (redraw, "StoryDungeonButton");
				GameObject nhspr = Global.FindChild(Story,"nhSprite");
				nhspr.active = true;
		} else {
			GameObject redraw = Global.FindChild (RuneHoldPanel, "ButtonOption");
			GameObject Story = Global.FindChild (redraw, "StoryDungeonButton");
				GameObject nhspr = Global.FindChild(Story,"nhSprite");
				nhspr.active = false;
		}

		
	}
	
	
	public void ntRoleUpLevel_Tutorial ()
	{
		
		int curLevel = Global.getCurStage () + 1;
		Debug.Log ("curLevel==========" + curLevel);
		bool ntSingUplevel = GameDataSerializeManager.GetBool (NewTask.NT_IDSV_ROLE_UPLEVEL);
		bool bNew = false ;
		if ( bNew || (curLevel == NewTask.NT_IDLEVEL_ROLE_UPLEVEL) && !ntSingUplevel && Global.openMode == 2) {

			GameObject Char_panel = Global.FindChild (CharacterStatePanel, "CharacterButton");
			NewTask nt_singleton = Global.GetNewTask ();
			nt_singleton.openNewTask (NewTask.NT_ID_ROLE_UPLEVEL);
			
			Vector3 _pos = Char_panel.transform.TransformPoint (Char_panel.transform.position);
			Vector3 _posMs = new Vector3 (_pos.x + 60.0f / nt_singleton.gameObject.transform.localScale.x, _pos.y - 40.0f / nt_singleton.gameObject.transform.localScale.y, _pos.z);
			nt_singleton.SetNewHandSprite (NewTask.NT_ID_ROLE_UPLEVEL, 0, Char_panel, _posMs);
			
			//标记。	
			GameDataSerializeManager.SetBool (NewTask.NT_IDSV_ROLE_UPLEVEL, true);
		}
	}

	public void ntWeaponRefine_Tutorial ()
	{
		NewTask nt_singleton = Global.GetNewTask ();
		nt_singleton.openNewTask (NewTask.NT_ID_WEAPON_REFINE);
		int curLevel = Global.getCurStage () + 1;
		Debug.Log ("curLevel===========" + curLevel);
		bool ntSing = GameDataSerializeManager.GetBool (NewTask.NT_IDSV_WEAPON_REFINE);

		bool bNew = false ;

		//关卡完成后 第一次进來
		if (bNew || (curLevel == NewTask.NT_IDLEVEL_WEAPON_REFINE) && !ntSing && NewTask.weapon_panel != null) {

			if (nt_singleton.checkNewTask (NewTask.NT_ID_WEAPON_REFINE, 0) == NewTask.NTCK_OK) {
				GameObject cpanel = Global.FindChild (NewTask.weapon_panel, "EquipBtn");
				Vector3 csp = cpanel.transform.TransformPoint (cpanel.transform.position);
				Vector3 vect = new Vector3 (csp.x + 60.0f / nt_singleton.gameObject.transform.localScale.x, csp.y - 40.0f / nt_singleton.gameObject.transform.localScale.y, csp.z);
				nt_singleton.SetNewHandSprite (NewTask.NT_ID_WEAPON_REFINE, 0, cpanel, vect);
				Dictionary<string, object> dict = new Dictionary<string, object>();
				dict.Add("引导武器装备","装备");
				
				TalkingDataGA.OnEvent("引导", dict);
				
			}
		}
		
		if (nt_singleton.checkNewTask (NewTask.NT_ID_WEAPON_REFINE, NewTask.NT_IDINDEX_WEAPON_REFINE) == NewTask.NTCK_OK) {
			curLevel = Global.getCurStage () + 1;
			bool nurlevel = false ;
			if (nurlevel || (curLevel == NewTask.NT_IDLEVEL_WEAPON_REFINE) ) {
				GameObject cpanel = Global.FindChild (CharacterStatePanel, "WeaponButton");				
				Vector3 csp = cpanel.transform.TransformPoint (cpanel.transform.position);
				Vector3 vect = new Vector3 (csp.x + 60.0f / nt_singleton.gameObject.transform.localScale.x, csp.y - 40.0f / nt_singleton.gameObject.transform.localScale.y, csp.z);
				nt_singleton.openNewTask (NewTask.NT_ID_WEAPON_REFINE);
				nt_singleton.SetNewHandSprite (NewTask.NT_ID_WEAPON_REFINE, NewTask.NT_IDINDEX_WEAPON_REFINE, cpanel, vect);
				GameDataSerializeManager.SetBool (NewTask.NT_IDSV_WEAPON_REFINE, true);
			}
		}
		
	}
	#endregion
	
	void Awake()
	{		
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Global.InitLocalDesignTable();
		
		//플레이어 정보 초기화
		Global.PlayerInfo.Init();
		ServerHeartTick(Global.HeartSendDelay);
		
		GameNetSendWrapperManager.Get.SendTick();
		GameNetSendWrapperManager.Get.SendStage();
		GameNetSendWrapperManager.Get.SendMessageCount();
		GameNetSendWrapperManager.Get.SendOption();
		GameNetSendWrapperManager.Get.SendNotice();
		GameNetSendWrapperManager.Get.SendSentList();
		
		//fps 셋팅
		QualitySettings.vSyncCount = 0;	// VSync를 비활성화
		Application.targetFrameRate = 40; //40fps	
		
		//변수 초기화
		Init();
		
		Global.InitResolution();

		Debug.Log("SceneLobby Awake");
	}
	
    // Use this for initialization
	void Start()
	{
		Debug.Log("SceneLobby Start");
		
		StartBGM();

		bool SaveResult = GameDataSerializeManager.GetBoolUserID("SaveResult", false);
		if (SaveResult) {
			Global.Result.LoadResult ();
		}

		GameDataSerializeManager.SetBool (NewTask.NT_ID_RENAME_SV , true);
		bool ntSing = GameDataSerializeManager.GetBool (NewTask.NT_ID_RENAME_SV);
		
		bool isnotnew = false ;
		int count = getStageCount();
		bool ntSingUplevel = GameDataSerializeManager.GetBool (NewTask.NT_IDSV_ROLE_UPLEVEL);
		if ( isnotnew || ((count + 1 == NewTask.NT_IDLEVEL_ROLE_UPLEVEL) && (ntSingUplevel==false)) && Global.openMode==2) {
			ToSelect = false;	
			Global.openStage = false;
		} else if( (count+1) > NewTask.NT_IDLEVEL_ROLE_UPLEVEL ) {
			GameDataSerializeManager.SetBool(NewTask.NT_IDSV_ROLE_UPLEVEL,true);
		}
		
		if (ToSelect && ntSing) {
			
		} else if (!ntSing) {
			NewTask nt_singleton = Global.GetNewTask ();
			nt_singleton.clearNewTask (NewTask.NT_ID_RENAME);
			nt_singleton.openNewTask (NewTask.NT_ID_RENAME);
			nt_singleton.setNewTask (NewTask.NT_ID_RENAME, 0, null);
		}
		
		if (Global.openStage) {
			OnReadyOpen ();
		}
		
		Invoke("ntStory_Tutorial",0.5f);
		Invoke("ntRoleUpLevel_Tutorial", 2.0f);
		Invoke("ntWeaponRefine_Tutorial", 0.5f);
		WaitNetworkManager.Get.HideForce();
	}

	public void StartBGM()
	{
		//BGM
		if(Global.BGM && null == BGM)
		{
			BGM = GameSoundManager.Get.Play("BGM_Lobby_UI", true);
		}
	}

	public void StopBGM()
	{
		if(null != BGM)
		{
			GameSoundManager.Get.Despawn(BGM.transform);
			BGM = null;
		}
	}
	
	// Update is called once per frame
	void Update()
	{
		UpdateHeartNextTime();

		if (Application.platform == RuntimePlatform.Android && Input.GetKeyUp (KeyCode.Escape)) {			

			TalkingDataGA.OnExit ();
		}
	}
	
	void OnApplicationPause(bool state)
	{
	}
	
	public void UpdateHeartNextTime()
	{
		if(EndTime.IsOverEndTime())
			GameNetSendWrapperManager.Get.SendTick();
	}

	private void OnGameQuitResult(bool result)
	{
		if(result)
			GameQuit.Get.Quit();
	}
	#region 닫기 & 열기 List
	private void OpenWndList()
	{
		foreach (GameObject go in TweenOpenListWnd)
		{
			if(NGUITools.GetActive(go) == false)
				Global.SetUIActive(go, true);
			
			TweenPosition tweenPosition = go.GetComponent<TweenPosition>();
			if(tweenPosition != null)
				tweenPosition.PlayForward();
		}
		TweenOpenListWnd.Clear();
	}

	private void CloseWndList()
	{
		foreach (GameObject go in TweenCloseListWnd)
		{
			TweenPosition tweenPosition = go.GetComponent<TweenPosition>();
			if(tweenPosition != null)
				tweenPosition.PlayReverse();
		}
		TweenCloseListWnd.Clear();
	}
	#endregion
	
	#region ButtonCallBack
	public void OpenRuneHold()
	{
		if(IsTweenPlay())
			return;
		
		TweenOpenListWnd.Add(RuneHoldPanel);
		TweenOpenListWnd.Add(CharacterStatePanel);
		TweenCloseListWnd.Add(StoryActStageListPanel);
		TweenCloseListWnd.Add(DayofWeekStagePanel);
		TweenCloseListWnd.Add(RankDungeonPanel);
		TweenCloseListWnd.Add(RankDungeonItemInfoPanel);

		OpenWndList();
		CloseWndList();

		Invoke("ntStory_Tutorial",1.5f);
		Invoke("ntWeaponRefine_Tutorial", 0.5f);
	}
		
	public void OpenDayofWeekStage()
	{
		if(IsTweenPlay())
			return;

		TweenOpenListWnd.Add(DayofWeekStagePanel);
		TweenOpenListWnd.Add(CharacterStatePanel);
		TweenCloseListWnd.Add(RuneHoldPanel);
		TweenCloseListWnd.Add(StoryActStageListPanel);
		TweenCloseListWnd.Add(RankDungeonPanel);
		TweenCloseListWnd.Add(RankDungeonItemInfoPanel);
		
		OpenWndList();
		CloseWndList();
		
		if(DayofWeekStageScript != null)
			DayofWeekStageScript.SetInfo();
		CheckWorldClass();
	}
	
	public void OpenStoryActStageList()
	{
		if(IsTweenPlay()&&!Global.openStage)
			return;

		Global.openStage = false;
		GameNetSendWrapperManager.Get.SendTick();
		GameNetSendWrapperManager.Get.SendCheck();
		
		TweenOpenListWnd.Add(StoryActStageListPanel);
		TweenCloseListWnd.Add(RuneHoldPanel);
		TweenCloseListWnd.Add(DayofWeekStagePanel);
		TweenCloseListWnd.Add(RankDungeonPanel);
		TweenCloseListWnd.Add(RankDungeonItemInfoPanel);
		TweenCloseListWnd.Add(CharacterStatePanel);
		OpenWndList();
		CloseWndList();

		
		GameDataSerializeManager.SetIntUserID("SelectAct", Global.PlayerInfo.CurrentAct);
		StoryActStageListScript.SetInfo();
		CheckWorldClass();
		
		
		//지역정보 업데이트
		GameNetSendWrapperManager.Get.SendWorldInfo(Global.PlayerInfo.CurrentAct);
		
		
		if(GameStartTutorial.Get.IsTutorial())
		{
			if(GameDataSerializeManager.GetIntUserID("TutorialStateStep", 0) < 3)
			{
				// the balloon of the story step
				GameDataSerializeManager.SetIntUserID("TutorialStateStep", 2);
				GameStartTutorial.Get.StarTutorial();
			}
		}
	}


	public void HideRankSelf()
	{
		Global.SetUIActive(RankSelfPanel,false);
	}
	
	public void OpenRankDungeon()
	{
		if(IsTweenPlay())
			return;

		GameNetSendWrapperManager.Get.SendTick();
		
		TweenOpenListWnd.Add(RankDungeonPanel);
		TweenOpenListWnd.Add(CharacterStatePanel);
		TweenCloseListWnd.Add(RuneHoldPanel);
		TweenCloseListWnd.Add(StoryActStageListPanel);
		TweenCloseListWnd.Add(DayofWeekStagePanel);
		TweenCloseListWnd.Add(RankDungeonItemInfoPanel);

		OpenWndList();
		CloseWndList();
		
		if(RankDungeonScript != null)
		{
			GamePlayerListManager.Get.Clear();
			GameNetSendWrapperManager.Get.SendRank();
		}
	}
	
	public void OpenRankDungeonItemInfo(int grade)
	{
		if(IsTweenPlay())
			return;
		
		TweenOpenListWnd.Add(RankDungeonItemInfoPanel);
		TweenOpenListWnd.Add(CharacterStatePanel);
		TweenCloseListWnd.Add(RuneHoldPanel);
		TweenCloseListWnd.Add(StoryActStageListPanel);
		TweenCloseListWnd.Add(DayofWeekStagePanel);
		TweenCloseListWnd.Add(RankDungeonPanel);

		OpenWndList();
		CloseWndList();

		if(RankDungeonItemInfoScript != null)
		{

		}
		
		GameObject rankingObj = Global.GetChild(RankDungeonItemInfoPanel,"RankGrid");
		if(rankingObj != null)
		{
			for(int i=0 ; i < rankingObj.transform.childCount ; ++i)
			{
				GameObject gameObj = rankingObj.transform.GetChild(i).gameObject;
				Destroy(gameObj);
			}
			int listSize = Global.rewardInfoList.Count;
			Debug.Log ("listSize======" + listSize);
			for(int j = 0 ; j < listSize; j++)
			{
				GameObject itemObj = (GameObject)NGUITools.AddChild(rankingObj,
				                                                    (GameObject)Resources.Load("UI/Lobby/RankListItem"));
				
				RankRewardInfo Info =Global.rewardInfoList[j];
				int rewardCount = Info.rewardList.Count;
				UILabel tempObj_label = Global.GetChild(itemObj,"RankNums").GetComponent<UILabel>();
				tempObj_label.text =("第" + Info.levelMin + "-" +Info.levelMax + "名奖励");
				for(int i = 0 ; i < rewardCount ;i++)
				{
					string Itemimage =string.Empty;
					SignRewardItem Item =Info.rewardList[i];
					GameObject tempObj = Global.GetChild(itemObj,"RankItem" + i);
					if(tempObj != null)
					{
						tempObj.SetActive(true);
						UISprite icon = Global.GetChild(tempObj,"icon").GetComponent<UISprite>();
						if(icon!=null)
						{
							switch(Item.RewardType)
							{
							case Type_Item.Pet:
								DBC_Attribute_Pet pet =DBC_Attribute_Pet.GetById(Item.RewardItemId);
								Itemimage =pet.Icon;
								break;
							case Type_Item.Artifact:
								DBC_Attribute_Artifact Artifact =DBC_Attribute_Artifact.GetById(Item.RewardItemId);
								Itemimage =Artifact.Icon;
								break;
							case Type_Item.Gold:
							case Type_Item.Crystal:
								DBC_Item Items =DBC_Item.GetById(Item.RewardItemId);
								Itemimage =Items.Icon;
								break;
							case Type_Item.Weapon:
								DBC_Attribute_Weapon weapon =DBC_Attribute_Weapon.GetById(Item.RewardItemId);
								Itemimage =weapon.Icon_Name;
								break;
							case Type_Item.Heart:
								DBC_Item heart =DBC_Item.GetById(Item.RewardItemId);
								Itemimage =heart.Icon;
								break;
							}
							Debug.Log ("icon===="+Itemimage);
							icon.spriteName =Itemimage;								
						}
						UILabel num = Global.GetChild(tempObj,"num").GetComponent<UILabel>();
						num.text = Item.RewardItemCount +string.Empty;
					}	
					else
					{
						
					}
				}
			}
		}
		if(rankingObj != null)
			rankingObj.GetComponent<UIGrid>().repositionNow = true;
		
	}
	
	public void OpenRankDungeonReward(int rank, int grade, List<SignRewardItem> reward)
	{
		Global.SetUIActive(RankDungeonRewardPanel, true);
		RankDungeonRewardScript.SetInfo(rank, grade, reward);
		RankDungeonScript.RefreshReward();
		
		SceneLobbyCommonScript.UpdateTopInfo();
	}
	
	// Entering a world: its class is announced when it is not the equipped character's.
	void CheckWorldClass()
	{
		DBC_Attribute_World world = DBC_Attribute_World.GetById(Global.PlayerInfo.CurrentAct);
		ClientCharacterData current = Global.PlayerInfo.GetCurrentCharacter();
		if(world != null && current != null && world.BaseClass != current.AttributeChar.Class)
			OpenCharChangePopup(world);
	}

	public void OpenCharChangePopup(DBC_Attribute_World world)
	{
		Global.SetUIActive(CharChangePopupPanel, true);
		if(CharChangePopupScript != null)
		{
			CharChangePopupScript.SetInfo(world);
		}
	}
	
	//캐릭터 튜토리얼 (스토리레벨1 캐릭터 장착레벨 1
	public bool StartTutorial(int clearLevel)
	{
		GameCharacterTutorial.Get.Reset();
		GameWeaponTutorial.Get.Reset();
		
		ClientCharacterData charData = Global.PlayerInfo.GetCurrentCharacter();
		ClientWeaponData weaponData = Global.PlayerInfo.GetCurrentClientWeaponData();
		
		DBC_Attribute_Stage storyData = Global.PlayerInfo.StoryStageList.Find((DBC_Attribute_Stage d)=>
		                                                              {
			return (d.WorldID == Global.PlayerInfo.CurrentAct && d.Map_Level == clearLevel);
		});
		if(storyData != null)
		{
			switch((Type_Tutorial)storyData.UI_Tutorial)
			{
			case Type_Tutorial.Tuto_CharInForce:
				if(!GameDataSerializeManager.GetBoolUserID("Tuto_CharInForce"))
				{
					GameDataSerializeManager.SetBoolUserID("Tuto_CharInForce", true);
					#region 강화 튜토리얼
					if(charData.AttributeChar.Level == 1)
					{
						GameCharacterTutorial.Get.StartTutorial();
						return true;
					}
					#endregion
				}
				break;
			case Type_Tutorial.Tuto_Weapon:
				if(!GameDataSerializeManager.GetBoolUserID("Tuto_Weapon"))
				{
					GameDataSerializeManager.SetBoolUserID("Tuto_Weapon", true);
					#region 무기 튜토리얼
					if(weaponData.AttributeWeapon.Grade == 1 && Global.PlayerInfo.IsWeaponTutorial())
					{
						GameWeaponTutorial.Get.StartTutorial();
						return true;
					}
					#endregion
				}
				break;
			}
		}
		return false;
	}

	public void OnCharActList()
	{
		if(GameCharacterTutorial.TutorialStateType.CheckCharacterSelect != GameCharacterTutorial.Get.TutorialState)
			return;
	}
	
	private void OpenCharacterList(eCharacterListSelectTab tab)
	{
		Global.SetUIActive(CharacterListPanel, true);
		if( CharacterListPanelScript != null )
			CharacterListPanelScript.OnChangeTab(tab);
	}
	
	private void OpenStore(eStoreSelectTab tab)
	{
		Global.SetUIActive(StoreListPanel, true);
		GameNetSendWrapperManager.Get.SendStoreList();
		if(StoreListPanelScript != null)
			StoreListPanelScript.OnChangeTab(tab);
	}
	
	public void OnRubyShopOpen()
	{
		OpenStore(eStoreSelectTab.SELECT_RUBY);
	}
	public void OnGoldShopOpen()
	{
		OpenStore(eStoreSelectTab.SELECT_GOLD);
	}
	public void OnHeartShopOpen()
	{
		OpenStore(eStoreSelectTab.SELECT_HEART);
	}

	public void OnRubyGiftShopOpen(ClientFriendData friendData)
	{
		OpenStore(eStoreSelectTab.SELECT_RUBY_GIFT);
		if(StoreListPanelScript != null)
		{
			StoreListPanelScript.SetFriendInfo(friendData);
		}
	}
	
	public void OnCharacterListOpen()
	{
		GameDataSerializeManager.SetBoolUserID("NewCharacter", false);
		OpenCharacterList(eCharacterListSelectTab.SELECT_CHARACTER);		
		
		NewTask nTaskRoleUp = Global.GetNewTask();
		nTaskRoleUp.closeNewTask(NewTask.NT_ID_ROLE_UPLEVEL,0);
		GameObject cObjBack = Global.FindChild (CharacterListPanel,"CharactorScrollRangePannel");
		GameObject cObjGrid = Global.FindChild (cObjBack,"CharactorScrollGrid");
		GameObject CObjClen = Global.FindChild(cObjGrid,"CharacterListSelectItem(Clone)");
		GameObject cObj1 = Global.FindChild (CObjClen,"ReinforcementButton");
		NewTask nTaskRoleUp1 = Global.GetNewTask();
		Vector3 _pos1 = cObj1.transform.TransformPoint (cObj1.transform.position);
		Vector3 _posMs1 = new Vector3 (_pos1.x + 60.0f / nTaskRoleUp.gameObject.transform.localScale.x, _pos1.y - 40.0f / nTaskRoleUp.gameObject.transform.localScale.y, _pos1.z);
		nTaskRoleUp1.SetNewHandSprite (NewTask.NT_ID_ROLE_UPLEVEL,1, cObj1, _posMs1);
	}
	
	public void OnPetListOpen()
	{
		int count=getStageCount();
		if (count<petopenCount) {
			showGameSystemnotOpen(2);
			return;
		}

		OpenCharacterList(eCharacterListSelectTab.SELECT_PET);
	}
	
	public void OnSymbolListOpen()
	{
		int count=getStageCount();
		if (count<symbolopenCount) {
			showGameSystemnotOpen(3);
			return;
		}
		GameDataSerializeManager.SetBoolUserID("NewAritfact", false);
		OpenCharacterList(eCharacterListSelectTab.SELECT_SYMBOL);
		CharacterStatePanelScript.StoreNewCheck();
	}
	
	public void OnWeaponListOpen()
	{

		NewTask nt_singleton = Global.GetNewTask ();
		nt_singleton.closeNewTask (NewTask.NT_ID_WEAPON_REFINE, NewTask.NT_IDINDEX_WEAPON_REFINE);

		GameObject weapontPanel = Global.FindChild(CharacterListPanel,"WeaponPanel");
		GameObject weaponEquipPanel = Global.FindChild(weapontPanel,"WeaponEquipPanel");
		GameObject EquipBtn = Global.FindChild(weaponEquipPanel,"EquipSlot");
		Vector3 _pos = EquipBtn.transform.TransformPoint (EquipBtn.transform.position);
		Vector3 _posMs = new Vector3 (_pos.x + 60.0f / nt_singleton.gameObject.transform.localScale.x, _pos.y - 40.0f / nt_singleton.gameObject.transform.localScale.y, _pos.z);
		nt_singleton.SetNewHandSprite (NewTask.NT_ID_WEAPON_REFINE, NewTask.NT_IDINDEX_WEAPON_REFINE+1, EquipBtn, _posMs);

		int count=getStageCount();
		if (count<weaponopenCount) {
			showGameSystemnotOpen(1);
			return;
		}
		GameDataSerializeManager.SetBoolUserID("NewWeapon", false);
		OpenCharacterList(eCharacterListSelectTab.SELECT_WEAPON);
		CharacterStatePanelScript.StoreNewCheck();
	}
	
	public void OnReadyOpen()
	{
		Global.SetUIActive(ReadyStorePanel, true);
		GameNetSendWrapperManager.Get.SendStageRank(Global.PlayerInfo.CurrentStageID);

		int count = getStageCount();
		if (count == 0) {
			GameObject redraw = Global.FindChild (ReadyStorePanel, "GameStartButton");
			GameObject GameStartB = Global.FindChild (redraw, "nhSprite");
			GameStartB.active = true;
		} else {
			GameObject redraw = Global.FindChild (ReadyStorePanel, "GameStartButton");
			GameObject GameStartB = Global.FindChild (redraw, "nhSprite");
			GameStartB.active = false;
			
		}


		
		UStageMapItem mapIt = StoryActStageListScript.StageItemList[0].GetComponent<UStageMapItem>();

		if (Global.PlayerInfo.CurrentStageID == 5005)
		if (false == GameDataSerializeManager.GetBool ("nt_changeRole", false)) {

			//引导
			NewTask nt_singleton = Global.GetNewTask ();
			int tnt =count + NewTask.NT_TYPEHEAD_BEFSCENES - 1 ;
			if (Global.openStage) {
				tnt=count + NewTask.NT_TYPEHEAD_BEFSCENES ;
			}
			nt_singleton.openNewTask (tnt);
			nt_singleton.clearNewTask (tnt);
			nt_singleton.setNewTask (tnt, 0 ,null);

			Dictionary<string, object> dict = new Dictionary<string, object>();
			dict.Add("引导点击关卡","点击关卡");
			
			TalkingDataGA.OnEvent("引导", dict);
		}
	}

	public void OnReadyRankDungen()
	{
		Global.SetUIActive(ReadyStorePanel, true);
	}
	
	public void OnReadyBack()
	{
		Global.SetUIActive(CharacterStatePanel, true);
		Global.SetUIActive(ReadyStorePanel, false);
		

		if(StoryActStageListScript!=null)
		{
			UStageMapItem mapIt = StoryActStageListScript.StageItemList[0].GetComponent<UStageMapItem>();
			mapIt.ntStorySelectLevel_Tutorial();
		}	
	}
	
	public void OnCharacterUpgradeDlgOpen()
	{
		ClientCharacterData data = Global.PlayerInfo.GetClientCharacterDataID(Global.PlayerInfo.CharInfoData.EquipCharacterID);
		if(data != null)
		{
			OpenCharacterUpgrade(data);
		}
	}
	
	public void OpenCharacterUpgrade(ClientCharacterData data)
	{
		Global.SetUIActive(CharacterUpgradeDlgPanel, true);
		if(CharacterUpgradeDlgScript != null)
		{
			CharacterUpgradeDlgScript.SetInfo(data);	
		}
		GameObject go = Global.FindChild (CharacterUpgradeDlgPanel,"Upgrade");
		GameObject Tnt1 = Global.FindChild (go, "RightRune");

		NewTask nt_singleton = Global.GetNewTask();
		Vector3 _pos = Tnt1.transform.TransformPoint (Tnt1.transform.position);
		Vector3 _posMs = new Vector3 (_pos.x + 60.0f / nt_singleton.gameObject.transform.localScale.x, _pos.y - 40.0f / nt_singleton.gameObject.transform.localScale.y, _pos.z);
		nt_singleton.SetNewHandSprite (NewTask.NT_ID_ROLE_UPLEVEL,2, Tnt1, _posMs);
	}
	
	public void OnPetUpgradeDlgOpen()
	{
		ClientPetData data = Global.PlayerInfo.GetPetStoreDataID(Global.PlayerInfo.PetInfoData.EquipPetID);
		if(data != null)
		{
			OpenPetUpgrade(data);
		}
	}
	
	public void OpenPetUpgrade(ClientPetData data)
	{
		Global.SetUIActive(PetUpgradeDlgPanel, true);
		if(PetUpgradeDlgPanelScript != null)
		{
			PetUpgradeDlgPanelScript.SetInfo(data);	
		}
	}

	public void OpenRubyGiftFriendList(ClientStoreItemData giftStoreAttribut)
	{
		NGUITools.SetActive(RubyGiftFriendListPanel, true);
		if(RubyGiftFriendListScript != null)
		{
			RubyGiftFriendListScript.FriendGiftRubyData(giftStoreAttribut);
		}
	}
	
	public void OnFriendInviteOpen()
	{
		GameNetSendWrapperManager.Get.SendSentList();
		Global.SetUIActive(FriendInviteListPanel, true);
	}
	
	public void OnSetupOpen()
	{
        Global.SetUIActive(UserInfoPanel, true);
	}
	
	public void OnAboutOpen()
	{
		Global.SetUIActive(AboutPanel, true);
	}
	
	public void OnRuneSummonOpen()
	{
		Global.SetUIActive(RuneSummonPanel, true);
		if(RuneSummonPanelScript != null)
		{
			RuneSummonPanelScript.SetInfo();
		}
	}
	
	public void OnMailListOpen()
	{
		GameNetSendWrapperManager.Get.SendMessageList();
		Global.SetUIActive(MailListPanel, true);
	}
	
	public void OnHeartGiftOpen()
	{
		GameNetSendWrapperManager.Get.SendSentList();
		Global.SetUIActive(HeartGiftFriendListPanel, true);
	}
	
	public void OnFriendHelpListOpen()
	{
		GameNetSendWrapperManager.Get.SendSentList();
		Global.SetUIActive(HelpFriendListPanel, true);
	}
	
	public void OnCharBuyDlgOpen(ClientCharacterData charData)
	{
		Global.SetUIActive(CharBuyDlg, true);
		if(CharBuyDlgScript != null)
		{
			CharBuyDlgScript.SetInfo(charData);
		}
	}
	
	public void OnConditionUpgradeOpen()
	{
		Global.SetUIActive(ConditionUpgradePanel, true);
		
	}
	
	public void OnThanksgivingDayOpen()
	{
		Global.SetUIActive(ThanksgivingDayPanel, true);
	}
	
	#endregion
	
	
	
	//변수 초기화 한다.
	private void Init()
	{
		InitClass();
		
		Global.SetUIActive(SymbolChangeSlotDlg, false);
		Global.SetUIActive(SymbolSlotOpenDlg, false);
		Global.SetUIActive(SymbolMolderDlg, false);
		Global.SetUIActive(SymbolMolderResultDlg, false);
		Global.SetUIActive(SymbolRecallResultDlg, false);
		
		Global.SetUIActive(WeaponEnchantDlg, false);
		Global.SetUIActive(WeaponEnchantResultDlg, false);
		Global.SetUIActive(WeaponRecallResultDlg, false);
		Global.SetUIActive(WeaponInfoDlg, false);
		
		Global.SetUIActive(CharacterStatePanel, true);
		Global.SetUIActive(RuneHoldPanel, true);
		Global.SetUIActive(FriendInfoPanel, false);
		Global.SetUIActive(StoreListPanel, false);
		Global.SetUIActive(CharacterListPanel, false);
		Global.SetUIActive(MailListPanel, false);
		Global.SetUIActive(SetupPanel, false);
		Global.SetUIActive(UserInfoPanel, false);
		Global.SetUIActive(AboutPanel, false);
		Global.SetUIActive(RuneSummonPanel, false);
		Global.SetUIActive(CharacterUpgradeDlgPanel, false);
		Global.SetUIActive(PetUpgradeDlgPanel, false);
		Global.SetUIActive(FriendInviteListPanel, false);
		Global.SetUIActive(HeartGiftFriendListPanel, false);
		Global.SetUIActive(ReadyStorePanel, false);
		Global.SetUIActive(RuneSummonResultDlg, false);
		Global.SetUIActive(CharacterBuyResult, false);
		Global.SetUIActive(CharacterLevelUpResult, false);
		Global.SetUIActive(RewardPanel, false);
		Global.SetUIActive(HelpFriendListPanel, false);
		Global.SetUIActive(CharBuyDlg, false);
		Global.SetUIActive(DailyRewardPanel, false);
		Global.SetUIActive(ThanksgivingDayPanel, false);
		Global.SetUIActive(WeaponEnchantSelectListPanel, false);
		Global.SetUIActive(BeginnerSetStorePanel, false);
		Global.SetUIActive(BroadcastMessageListPanel, false);
		
		
		
		GameDataSerializeManager.SetBool(NewTask.NT_ID_RENAME_SV , true);
		bool ntSing = GameDataSerializeManager.GetBool (NewTask.NT_ID_RENAME_SV);
		ntSing = ntSing || GameDataSerializeManager.GetBool (NewTask.NT_IDSV_WEAPON_REFINE);
		ntSing = ntSing || GameDataSerializeManager.GetBool (NewTask.NT_IDSV_ROLE_UPLEVEL);
		int count = getStageCount ();
		Debug.Log ("count===" + count);
		if (count > 2) {
			GameDataSerializeManager.SetBool (NewTask.NT_ID_RENAME_SV , true);
			GameDataSerializeManager.SetBool (NewTask.NT_IDSV_WEAPON_REFINE , true);
			GameDataSerializeManager.SetBool (NewTask.NT_IDSV_ROLE_UPLEVEL, true);
			ntSing = true;
		}

		Global.isfirstopeneventstore = false;

		if (Global.openBianqian == 1) {
			OnCharacterListOpen();		
			bool isshow = GameDataSerializeManager.GetBool("shibai",false);
			if(isshow==false)
			{
				GameDataSerializeManager.SetBool("shibai",true);
				showEventStoreByType(0);
			}
			
		}else if (Global.openBianqian == 2) {
			OnWeaponListOpen ();
			bool isshow = GameDataSerializeManager.GetBool("shibai",false);
			if(isshow==false)
			{
				GameDataSerializeManager.SetBool("shibai",true);
				showEventStoreByType(0);
			}
		}else if (Global.openBianqian == 3) {
			OnPetListOpen ();
			bool isshow = GameDataSerializeManager.GetBool("shibai",false);
			if(isshow==false)
			{
				GameDataSerializeManager.SetBool("shibai",true);
				showEventStoreByType(0);
			}
		}else if (Global.openBianqian == 4) {
			OnSymbolListOpen ();
			bool isshow = GameDataSerializeManager.GetBool("shibai",false);
			if(isshow==false)
			{
				GameDataSerializeManager.SetBool("shibai",true);
				showEventStoreByType(0);
			}
		}else if (Global.openBianqian == 10) {
			bool isshow = GameDataSerializeManager.GetBool("shibai",false);
			if(isshow==false)
			{
				GameDataSerializeManager.SetBool("shibai",true);
				showEventStoreByType(0);
			}
		}
		else if (Global.openBianqian == 11) {
			bool isshow = GameDataSerializeManager.GetBool("disanguan",false);
			if(isshow==false)
			{
				GameDataSerializeManager.SetBool("disanguan",true);
			}
		}
		
		Global.openBianqian = 0;
		
		int count1 = getStageCount();
		CharacterStatePanelScript.checkEventStore();
		if (count1 == 6) {
			showEventStoreByType (3);
		} else if (count1== 3){
			showEventStoreByType (1);
			CharacterStatePanelScript.checkEventStore1();
		}
    }
	
	//Class 할당한다.
	private void InitClass()
	{
		if(CharacterStatePanel != null)
			CharacterStatePanelScript = CharacterStatePanel.GetComponent<UCharacterState>();
		
		if(RuneHoldPanel != null)
			RuneHoldScript = RuneHoldPanel.GetComponent<URuneHold>();
        
		if(FriendInfoPanel != null)
			FriendInfoPanelScript = FriendInfoPanel.GetComponent<UFriendInfo>();
		
		if(StoreListPanel != null)
			StoreListPanelScript = StoreListPanel.GetComponent<UStoreList>();
		
		if(CharacterListPanel != null)
			CharacterListPanelScript = CharacterListPanel.GetComponent<UCharacterList>();
		
		if(MailListPanel != null)
			MailListPanelScript = MailListPanel.GetComponent<UMailListNew>();
		
		if(SetupPanel != null)
			SetupPanelScript = SetupPanel.GetComponent<USetup>();
		
		if(UserInfoPanel != null)
			UUserInfoScript = UserInfoPanel.GetComponent<UUserInfo>();
		
		if(RuneSummonPanel != null)
			RuneSummonPanelScript = RuneSummonPanel.GetComponent<URuneSummon>();
		
		if(CharacterUpgradeDlgPanel != null)
			CharacterUpgradeDlgScript = CharacterUpgradeDlgPanel.GetComponent<UCharacterUpgradeDlg>();
		
		if(PetUpgradeDlgPanel != null)
			PetUpgradeDlgPanelScript = PetUpgradeDlgPanel.GetComponent<UPetUpgradeDlg>();
		
		if(FriendInviteListPanel != null)
			FriendInviteListPanelScript = FriendInviteListPanel.GetComponent<UFriendInviteList>();
		
		if(HeartGiftFriendListPanel != null)
			HeartGiftFriendListScript = HeartGiftFriendListPanel.GetComponent<UHeartGiftFriendList>();
		
		if(ReadyStorePanel != null)
			ReadyStoreScript = ReadyStorePanel.GetComponent<UReadyStore>();
		
		if(DayofWeekStagePanel != null)
			DayofWeekStageScript = DayofWeekStagePanel.GetComponent<UDayofWeekStage>();

		if (WeaponEnchantDlg != null) 
			WeaponEnchantDlgScript = WeaponEnchantDlg.GetComponent<UWeaponEnchantDlg>();

		if (WeaponEnchantResultDlg != null) 
			WeaponEnchantResultDlgScript = WeaponEnchantResultDlg.GetComponent<UWeaponEnchantResultDlg>();
		
		if(WeaponRecallResultDlg != null)
			WeaponRecallResultDlgScript = WeaponRecallResultDlg.
				GetComponent<UWeaponRecallResultDlg>();
		
		if(WeaponInfoDlg != null)
			WeaponInfoDlgScript = WeaponInfoDlg.GetComponent<UWeaponInfoDlg>();
		
		if(SymbolChangeSlotDlg != null)
			SymbolChangeSlotDlgScript = SymbolChangeSlotDlg.GetComponent<USymbolChangeSlotDlg>();
		
		if(SymbolSlotOpenDlg != null)
			SymbolSlotOpenScript = SymbolSlotOpenDlg.GetComponent<USymbolSlotOpen>();
		
		if(SymbolChangeDlg != null)
			SymbolChangeDlgScript = SymbolChangeDlg.GetComponent<USymbolChangeDlg>();
		
		if(SymbolMolderDlg != null)
			SymbolMolderDlgScript = SymbolMolderDlg.GetComponent<USymbolMolderDlg>();
		
		if(SymbolMolderResultDlg != null)
			SymbolMolderResultDlgScript = SymbolMolderResultDlg.GetComponent<USymbolMolderResultDlg>();
		
		if(SymbolRecallResultDlg != null)
			SymbolRecallResultDlgScript = SymbolRecallResultDlg.GetComponent<USymbolRecallResultDlg>();
		
		if(NoticeAttendanceCardEventResult != null)
			NoticeAttendanceCardEventResultScript = NoticeAttendanceCardEventResult.GetComponent<UNoticeAttendanceCardEventResult>();
		
		if(RuneSummonResultDlg != null)
			RuneSummonResultDlgScript = RuneSummonResultDlg.GetComponent<URuneSummonResultDlg>();
		
		if(SymbolMolderSelectListPanel != null)
			SymbolMolderSelectListScript = SymbolMolderSelectListPanel.GetComponent<USymbolMolderSelectList>();
		
		if(EventStorePanel != null)
			EventStoreScript = EventStorePanel.GetComponent<UEventStore>();
		
		if(CharacterBuyResult != null)
			CharacterBuyResultScript = CharacterBuyResult.GetComponent<UCharacterBuyResult>();
		
		if(CharacterLevelUpResult != null)
			CharacterLevelUpResultScript = CharacterLevelUpResult.GetComponent<UCharacterLevelUpResult>();
		
		if(HelpFriendListPanel != null)
			HelpFriendListScript = HelpFriendListPanel.GetComponent<UHelpFriendList>();
		
		if(CharBuyDlg != null)
			CharBuyDlgScript = CharBuyDlg.GetComponent<UCharBuyDlg>();

		if(ConditionUpgradePanel != null)
			ConditionUpgradeScript = ConditionUpgradePanel.GetComponent<UConditionUpgrade>();
		
		if(WeaponRecallTypeSelectDlg != null)
			WeaponRecallTypeSelectScript = WeaponRecallTypeSelectDlg.GetComponent
				<UWeaponRecallTypeSelect>();

		if(BroadcastMessageListPanel != null)
			BroadcastMessageListScript = BroadcastMessageListPanel.GetComponent<UBroadcastMessageList>();
		
		if( RubyGiftFriendListPanel != null)
			RubyGiftFriendListScript = RubyGiftFriendListPanel.GetComponent<URubyGiftFriendList>();
		
		if(RankDungeonPanel != null)
			RankDungeonScript = RankDungeonPanel.GetComponent<URankDungeonList>();
		if(RankDungeonItemInfoPanel != null)
			RankDungeonItemInfoScript = RankDungeonItemInfoPanel.GetComponent<URankDungeonItemInfo>();
		if(RankDungeonRewardPanel != null)
			RankDungeonRewardScript = RankDungeonRewardPanel.GetComponent<URankDungeonReward>();

		if(CharChangePopupPanel != null)
			CharChangePopupScript = CharChangePopupPanel.GetComponent<UCharChangePopup>();

		if(ThanksgivingDayPanel != null)
			ThanksgivingDayScript = ThanksgivingDayPanel.GetComponent<UThanksgivingDay>();
		
		if(StoryActStageListPanel != null)
			StoryActStageListScript = StoryActStageListPanel.GetComponent<UStoryActStageList> ();

		if (WeaponEnchantSelectListPanel != null) 
			WeaponEnchantSelectListScript = WeaponEnchantSelectListPanel.GetComponent<UWeaponEnchantSelectList>();

		if (BeginnerSetStorePanel != null)
			BeginerSetStoreScript = BeginnerSetStorePanel.GetComponent<UBeginerSetStore>();

		if (taskViewManagerscript == null) {
			taskViewManagerscript=TaskStagePanel.GetComponent<UTaskViewManager>();
		}
		SceneLobbyCommonScript = Global.GetLobbyCommonScene();
	}
	
	
	public bool ShwoEventMessage()
	{
		return false;
	}

	public void showEventStore0()
	{
		showEventStoreByType (0);
	}
	
	public void showEventStoreByType(int type)
	{

		if(type==0)
		{
			if (isHasAili()) {
				if (isHasHaxihou()) {
					if (isHasbailong()) {
						
					}else
					{
						showEventStore();
						EventStoreScript.SetInfo(3);
					}
				}else
				{
					showEventStore();
					EventStoreScript.SetInfo(2);
				}
				
			}else
			{
				showEventStore();
				EventStoreScript.SetInfo(1);
			}
		}else if( type==1)
		{
			if (isHasAili()) {
			}else
			{
				showEventStore();
				EventStoreScript.SetInfo(1);
			}
			
		}else if(type==2)
		{
			if (!isHasHaxihou()) {
				showEventStore();
				EventStoreScript.SetInfo(2);
			}
		}else if(type==3)
		{
			if (!isHasbailong()) {
				showEventStore();
				EventStoreScript.SetInfo(3);
			}
		}



	}

	public bool isHasHaxihou()
	{
		for (int i = 5500; i<= 5510; ++i) {
			if(Global.PlayerInfo.IsOwnedPet(i))
				return true;
		}
		return false;
	}

	public bool isHasAili()
	{
		for (int i = 1400; i<= 1460; ++i) {
			if(Global.PlayerInfo.IsOwnedCharacter(i))
				return true;
		}
		return false;
	}
	public bool isHasbailong()
	{
		for (int i = 1900; i<= 1960; ++i) {
			if(Global.PlayerInfo.IsOwnedCharacter(i))
				return true;
		}
		return false;
	}


	public void showEventStore()
	{
		NGUITools.SetActive(EventStorePanel, true);
	
	}
	
	public bool ShowBiginerSetStore()
	{
		return false;
	}

	
	//서버로부터 룬 정보를 받으면 호출
	public void ServerUpdateRune()
	{
		if(RuneHoldScript != null)
		{
		}
		
		if(NGUITools.GetActive(CharacterUpgradeDlgPanel) && CharacterUpgradeDlgScript != null)
		{
			CharacterUpgradeDlgScript.UpdateInfo();
		}
		
		if(NGUITools.GetActive(PetUpgradeDlgPanel) && PetUpgradeDlgPanelScript != null)
		{
			PetUpgradeDlgPanelScript.UpdateInfo();
		}
		
		if(CharacterStatePanelScript != null)
		{
			CharacterStatePanelScript.UpdateGrade();
		}
	}
	
	//캐릭터 장착 정보 업데이트
	public void ServerUpdateCharacter()
	{
		//리스트 페이지에 있으면 보여줌
		if(CharacterListPanelScript != null && CharacterListPanelScript.CharacterListSelectScript != null &&
			CharacterListPanelScript.CharacterListSelectScript.CharacterListSelectListBoxInfo != null)
		{
			CharacterListPanelScript.CharacterListSelectScript.CharacterListSelectListBoxInfo.GetGridHelper().RefreshAll();
		}

		ClientCharacterData data = Global.PlayerInfo.GetCurrentCharacter();
		if (data != null)
		{
			CharacterStatePanelScript.UpdateCharacterInfo (data);
		}
	}
	
	//펫 장착 정보 갱신
	public void ServerUpdatePet()
	{
		if(CharacterListPanelScript != null && CharacterListPanelScript.PetListSelectScript != null &&
		   CharacterListPanelScript.PetListSelectScript.PetListSelectListBoxInfo != null)
		{
			CharacterListPanelScript.PetListSelectScript.PetListSelectListBoxInfo.GetGridHelper().RefreshAll();
		}

		ClientPetData data = Global.PlayerInfo.GetCurrentPet();
		if (data != null)
		{
        	CharacterStatePanelScript.UpdatePetInfo(data);
		}
	}

	public void ServerArtifactEquipUpdate()
	{
		Debug.Log ("CharacterListPanelScript="+CharacterListPanelScript);
		if( CharacterListPanelScript != null && CharacterListPanelScript.SymbolScript != null && CharacterListPanelScript.SymbolScript.SymbolEquipScript != null )
				{ 
		Debug.Log ("CharacterListPanelScript.SymbolScript="+CharacterListPanelScript.SymbolScript);
		Debug.Log ("CharacterListPanelScript.SymbolScript.SymbolEquipScript="+CharacterListPanelScript.SymbolScript.SymbolEquipScript);
			Debug.Log ("++++++++++");
			CharacterListPanelScript.SymbolScript.SymbolEquipScript.SetInfo();
				}
		
		if(CharacterStatePanelScript != null)
		{
			CharacterStatePanelScript.SetArtifactInfo();
		}
		
	}
	
	public void ServerArtifactInvenUpdate()
	{
		if(CharacterListPanelScript != null && CharacterListPanelScript.SymbolScript != null &&
			CharacterListPanelScript.SymbolScript.SymbolInvenScript != null)
		{
			CharacterListPanelScript.SymbolScript.SymbolInvenScript.SymbolInvenListBox.GetGridHelper().RefreshAll();
		}
	}
	
	public void ServerWeaponEquipUpdate()
	{
		if(CharacterListPanelScript != null && CharacterListPanelScript.WeaponScript != null)
		{
			CharacterListPanelScript.WeaponScript.WeaponEquipScript.SetInfo();
		}
	}

	public void ServerWeaponInvenUpdate()
	{
		if(CharacterListPanelScript != null && CharacterListPanelScript.WeaponScript != null && CharacterListPanelScript.WeaponScript.WeaponInvenScript != null)
		{
			CharacterListPanelScript.WeaponScript.WeaponInvenScript.SetInfo();
			CharacterListPanelScript.WeaponScript.WeaponInvenScript.WeaponInvenListBox.GetGridHelper().RefreshAll();
		}
	}
	// 신비한수정강화 요청결과
	public void OnServerResultSymboInchant(bool isSuccess, bool isSendTicket, int rewardArtifactID, int oopsPoint)
	{
		if(CharacterListPanelScript != null && CharacterListPanelScript.SymbolScript != null && CharacterListPanelScript.SymbolScript.SymbolInvenScript != null)
		{
			CharacterListPanelScript.SymbolScript.SymbolInvenScript.SetInfo();
		}
		
		SymbolMolderResultDlgScript.ResultEnchant(isSuccess, isSendTicket, rewardArtifactID, oopsPoint);
		
		ServerWeaponInvenUpdate();
	}
	
	public void OnServerResultNewWeaponinchant(WeaponDetail rewardWeapon)
	{
		WeaponEnchantResultDlgScript.ResultNewEnchant(rewardWeapon);
		ServerWeaponEquipUpdate();
		ServerWeaponInvenUpdate();
	}
	
	public void OnServerResultNewSymbolRecall(ArtifactData rewardWeapon)
	{
		SymbolMolderResultDlgScript.ResultNewEnchant(rewardWeapon);
		ServerArtifactEquipUpdate();
		ServerArtifactInvenUpdate();
	}
	
	public void OnServerResultSymbolRecall(int artifactID)
	{
		SymbolRecallResultDlgScript.ResultRecall(artifactID);
		CharacterListPanelScript.SymbolScript.SymbolInvenScript.SetInfo();
		ServerArtifactInvenUpdate();
	}
	
	public void OnServerResultWeaponRecall(List<int> weaponList)
	{
		WeaponRecallResultDlgScript.ResultRecall(weaponList);
	}
	
	public void OnServerResultNewWeaponRecall(List<WeaponDetail> weaponList)
	{
		WeaponRecallResultDlgScript.ResultNewRecall(weaponList);
	}
	
	public void ServerLotteryRune(int blueRune, int redRune, int greenRune, int purpleRune, int greyRune, int goldRune)
	{
		RuneSummonResultDlgScript.ResultRenuBoxOpen(blueRune,redRune,greenRune, purpleRune, greyRune, goldRune);
	}
	
	public void ServerSentList()
	{
		FriendInviteListPanelScript.FriendInviteListBox.GetGridHelper().RefreshAll();
		HeartGiftFriendListScript.HeartGiftFriendListListBox.GetGridHelper().RefreshAll();
	}
	public void ServerChangeCharacter()
	{
		ClientCharacterData data = Global.PlayerInfo.GetCurrentCharacter();
		if (data != null)
		{
			CharacterStatePanelScript.UpdateCharacterInfo (data);
			if(DayofWeekStageScript != null)
			{
				DayofWeekStageScript.SelectCharacterClass(data.AttributeChar.Class);
			}

			if(StoryActStageListScript != null)
			{
				StoryActStageListScript.SetCharInfo();
			}
		}		
		
		//리스트 페이지에 있으면 보여줌
		if(CharacterListPanelScript.CharacterListSelectScript != null)
		{
			Global.PlayerInfo.RefreshChar();
			CharacterListPanelScript.CharacterListSelectScript.CharacterListSelectListBoxInfo.GetGridHelper().RefreshAll();
		}

		if(RuneHoldScript != null)
		{

		}
	}
	
	public void ServerChangePet()
	{
		ClientPetData data = Global.PlayerInfo.GetCurrentPet();
		if (data != null)
		{
			CharacterStatePanelScript.UpdatePetInfo (data);
		}
		
		//리스트 페이지에 있으면 보여줌
		if(CharacterListPanelScript.PetListSelectScript != null)
		{
			Global.PlayerInfo.RefreshPet();
			CharacterListPanelScript.PetListSelectScript.PetListSelectListBoxInfo.GetGridHelper().RefreshAll();
		}
	}
	
	//스토어 구매정보 업데이트
	public void ServerBuyStoreItem()
	{
		if(ReadyStoreScript != null)
		{
			ReadyStoreScript.SetInfo();
		}
	}
	
	//하트 틱시간
	public void ServerHeartTick(int nextHeartSec)
	{
		EndTime.SetLeftSecond(DateTime.Now, nextHeartSec);
		if(SceneLobbyCommonScript != null && SceneLobbyCommonScript.TopInfoScript	 != null)
			SceneLobbyCommonScript.TopInfoScript.SetHeartRemainTime(nextHeartSec);
	}
	
	

	public void ServerStageRank(RES_StageRank res_stagerank)
	{
		//가오ID와 해당 스테이지의 최고 점수
		Global.PlayerInfo.HightStageScore = 0;
		
		//초기화 이후 요청	
		for(int i = 0 ; i < Global.PlayerInfo.StageScoreDataList.Count ; i++)
		{
			Global.PlayerInfo.StageScoreDataList[i].HighScore = 0;
		}
		
		if(res_stagerank != null && res_stagerank.Scores != null)
		{
			for(int i = 0 ; i < res_stagerank.Scores.Count ; i++)
			{
				Debug.Log(string.Format("KakaoID : {0}    Score : {1}", res_stagerank.Scores[i].HelloGhostID,
				                        res_stagerank.Scores[i].Score));

				if(Global.PlayerInfo.UserID == res_stagerank.Scores[i].HelloGhostID)
				{
					//최고 점수 = 내 최고 점수
					Global.PlayerInfo.HightStageScore = res_stagerank.Scores[i].Score;
				}
				else
				{
					Global.PlayerInfo.SetHighScore(res_stagerank.Scores[i].HelloGhostID, res_stagerank.Scores[i].Score);
				}
			}
		}
	}
	
	public void ServerWorldInfo(RES_WorldInfo res_worldinfo)
	{
		Global.PlayerInfo.HighStage = 0;
		
		foreach(var friend in Global.PlayerInfo.FriendInfo.FriendDataList)
		{
			friend.Value.HighStage = 0;
		}
		
		if(res_worldinfo.WorldInfo != null)
		{
			for(int i = 0 ; i < res_worldinfo.WorldInfo.Count ; i++)
			{
				if(Global.PlayerInfo.UserID == res_worldinfo.WorldInfo[i].Key)
				{
					Global.PlayerInfo.HighStage = res_worldinfo.WorldInfo[i].Value;
				}
				else
				{
					ClientFriendData value;
					if(Global.PlayerInfo.FriendInfo.FriendDataList.TryGetValue(res_worldinfo.WorldInfo[i].Key, out value))
					{
						value.HighStage = res_worldinfo.WorldInfo[i].Value;
					}
				}
			}
		}
		
		if(Global.IsDayWeekAct(Global.PlayerInfo.CurrentAct) == false)
		{
			DBC_Attribute_World data = DBC_Attribute_World.GetById(Global.PlayerInfo.CurrentAct);
			if(data != null)
			{
				StoryActStageListScript.RefreshAll();
			}
		}
	}

	public void ServerUserDetail(RES_UserDetail detailData)
	{
		Global.SetUIActive(FriendInfoPanel, true);
		if(FriendInfoPanelScript != null)
		{
			FriendInfoPanelScript.SetInfo(detailData);
		}
	}
	
	public void ServerBuyChar(int charID)
	{
		NGUITools.SetActive(CharacterBuyResult, true);
		if(CharacterBuyResultScript != null)
		{
			CharacterBuyResultScript.SetInfoChar(charID);
		}
		ClientCharacterData data = Global.PlayerInfo.GetClientCharacterDataID(charID);
		DBC_Attribute_Char currentData = DBC_Attribute_Char.GetById(Global.PlayerInfo.EquipSelectCharacterDataID);
		if ((data != null) && (currentData != null) && (data.AttributeChar.Class == currentData.Class) ){
			Global.PlayerInfo.EquipSelectCharacterDataID = charID;
		}

	}
	
	public void ServerBuyPet(int petID, List<RewardItem> rewardItems)
	{
		NGUITools.SetActive(CharacterBuyResult, true);
		if(CharacterBuyResultScript != null)
		{
			CharacterBuyResultScript.SetInfoPet(petID, rewardItems);
		}
	}
	
	public void ServerUpgradeChar(int charID, ArtifactData rewardArtifact)
	{
		NGUITools.SetActive(CharacterLevelUpResult, true);
		if(CharacterLevelUpResultScript != null)
		{
			CharacterLevelUpResultScript.SetInfoChar(charID, rewardArtifact);
			ClientCharacterData data = Global.PlayerInfo.GetClientCharacterDataID(charID);
			DBC_Attribute_Char currentData = DBC_Attribute_Char.GetById(Global.PlayerInfo.EquipSelectCharacterDataID);
			if ((data != null) && (currentData != null) && (data.AttributeChar.Class == currentData.Class) ){
				Global.PlayerInfo.EquipSelectCharacterDataID = charID;
			}
		}
		Invoke ("cilckOKButton_Newtask",2.0f);
	}

	public void cilckOKButton_Newtask ()
	{


		GameObject ok_panel = Global.FindChild (CharacterLevelUpResult, "OKButton");
		
		NewTask nt_singleton = Global.GetNewTask ();
		
		Vector3 _pos = ok_panel.transform.TransformPoint (ok_panel.transform.position);
		Vector3 _posMs = new Vector3 (_pos.x + 60.0f / nt_singleton.gameObject.transform.localScale.x, _pos.y - 40.0f / nt_singleton.gameObject.transform.localScale.y, _pos.z);
		nt_singleton.SetNewHandSprite (NewTask.NT_ID_ROLE_UPLEVEL, 3, ok_panel, _posMs);
	}

	public void Role_UpLevel_Newtask_Step4 ()
	{
		GameObject close_panel = Global.FindChild (CharacterUpgradeDlgPanel, "CloseButton");
		
		NewTask nt_singleton = Global.GetNewTask ();
		
		Vector3 _pos = close_panel.transform.TransformPoint (close_panel.transform.position);
		Vector3 _posMs = new Vector3 (_pos.x + 60.0f / nt_singleton.gameObject.transform.localScale.x, _pos.y - 40.0f / nt_singleton.gameObject.transform.localScale.y, _pos.z);
		nt_singleton.SetNewHandSprite (NewTask.NT_ID_ROLE_UPLEVEL, 4, close_panel, _posMs);

	}

	public void Role_UpLevel_Newtask_Step5 ()
	{
		GameObject close_panel = Global.FindChild (CharacterListPanel, "CloseButton");
		
		NewTask nt_singleton = Global.GetNewTask ();
		
		Vector3 _pos = close_panel.transform.TransformPoint (close_panel.transform.position);
		Vector3 _posMs = new Vector3 (_pos.x + 60.0f / nt_singleton.gameObject.transform.localScale.x, _pos.y - 40.0f / nt_singleton.gameObject.transform.localScale.y, _pos.z);
		nt_singleton.SetNewHandSprite (NewTask.NT_ID_ROLE_UPLEVEL, 5, close_panel, _posMs);
		Debug.Log ("===============================");

	}

	
	public void ServerUpgradePet(int petID)
	{
		NGUITools.SetActive(CharacterLevelUpResult, true);
		if(CharacterLevelUpResultScript != null)
		{
			CharacterLevelUpResultScript.SetInfoPet(petID);
		}
	}
	
	public void ServerUpdateBuyCrystal()
	{
		//열려있는 상태에서 내용 업데이트
		if(RubyGiftFriendListScript != null)
		{
			RubyGiftFriendListScript.RubyGiftFriendListListBox.GetGridHelper().RefreshAll();
		}
	}
	
	public void DeleteMessage(string id)
	{
		Global.PlayerInfo.DeleteMail(id);
		Global.PlayerInfo.InitMailPageList();
		OnRefreshMessageList();
	}
	
	public void DeleteMessage(List<string> deleteMessageList)
	{
		for(int i = 0 ; i < deleteMessageList.Count; ++i)
		{
			Global.PlayerInfo.DeleteMail(deleteMessageList[i]);
		}
		Global.PlayerInfo.InitMailPageList();
		OnRefreshMessageList();
	}
	
	public void OnRefreshMessageList()
	{
		if(MailListPanelScript != null)
		{
			MailListPanelScript.Refresh();
		}
	}
	
	public void OnUpdateDailySign()
	{
		Global.SetUIActive(EveryDayLogin, true);

		UEveryDayLogin mEveryDayLogin = EveryDayLogin.GetComponent<UEveryDayLogin> ();
		if (mEveryDayLogin != null) {
			mEveryDayLogin.Init ();
			mEveryDayLogin.updateCountDayGetState();
		}
	}
	
	public bool IsTweenPlay()
	{
		// 각 스크립트로 애님에이션 체크 해야함
		if(StoryActStageListScript.IsTweenPlay())
			return true;
		
		if(RuneHoldScript.IsTweenPlay())
			return true;
		
		if(DayofWeekStageScript.IsTweenPlay())
			return true;
		
		if(RankDungeonScript.IsTweenPlay())
			return true;
		
		if(RankDungeonItemInfoScript.IsTweenPlay())
			return true;
		
		if(CharacterStatePanelScript.IsTweenPlay())
			return true;
		
		return false;
	}
	
	public bool OnShowDailyEvent(RewardData reward)
	{ 
		if(reward != null)
		{
			NGUITools.SetActive(DailyRewardPanel, true);
			
			UDailyReward dailyReward = DailyRewardPanel.GetComponent<UDailyReward>();
			if( null != dailyReward)
			{
				return dailyReward.SetShowItem(reward);
			}
		}
		else
		{
			NGUITools.SetActive(DailyRewardPanel, false);
		}
		
		return false;
	}

	public void updateGameSystemLock()
	{
		int count=getStageCount();
		if (count>= weaponopenCount ) {
			NGUITools.SetActive(weaponlock, false);
		}else{
			NGUITools.SetActive(weaponlock, true);
		}
		
		if (count>=petopenCount) {
			NGUITools.SetActive(petlock, false);
		}else{
			NGUITools.SetActive(petlock, true);
		}
		
		if (count>=symbolopenCount) {
			NGUITools.SetActive(symbollock, false);
		}else{
			NGUITools.SetActive(symbollock, true);
		}
		
		if (count>=daymodelopenCount) {
			NGUITools.SetActive(daylock, false);
		}else{
			NGUITools.SetActive(daylock, true);
		}
		
		if (count>=wuxianopenCount) {
			NGUITools.SetActive(wuxianlock, false);
		}else{
			NGUITools.SetActive(wuxianlock, true);
		}
		if(isLoginUpdate==true)
		{
			isLoginUpdate=false;
		}

	}

	public void showGameSystemOpenPanel()
	{
	}
	
	//显示功能开启
	public void showGameSystemOpen(int type)
	{
		GameObject petObj=null;
		GameObject symbolObj=null;
		GameObject wuxianObj=null;
		GameObject day=null;
		GameObject weaponObj=null;

		foreach (Transform child in gameSystemOpen.transform)
		{
			if(child.gameObject.name=="PetButton")
			{
				NGUITools.SetActive(child.gameObject, false);
				petObj=child.gameObject;
			}else if(child.gameObject.name=="SymbolButton")
			{
				NGUITools.SetActive(child.gameObject, false);
				symbolObj=child.gameObject;
			}else if(child.gameObject.name=="wujin")
			{
				NGUITools.SetActive(child.gameObject, false);
				wuxianObj=child.gameObject;
			}else if(child.gameObject.name=="DayofweekDungeonButton")
			{
				NGUITools.SetActive(child.gameObject, false);
				day=child.gameObject;
			}else if(child.gameObject.name=="WeaponButton")
			{
				NGUITools.SetActive(child.gameObject, false);
				weaponObj=child.gameObject;
			}

		}

		NGUITools.SetActive(gameSystemOpen, true);
		if(type==1)
		{
			NGUITools.SetActive(weaponObj, true);
		}else if(type==2)
		{
			NGUITools.SetActive(petObj, true);
		}else if(type==3)
		{
			NGUITools.SetActive(symbolObj, true);
		}else if(type==4)
		{
			NGUITools.SetActive(day, true);
		}else if(type==5)
		{
			NGUITools.SetActive(wuxianObj, true);
		}

		Debug.Log ("showGameSystemOpen "+type);
	}
	//隐藏
	public void hideGameSystemOpen()
	{
		NGUITools.SetActive(gameSystemOpen, false);

	}
	public void hideGameSystemnotOpen()
	{
		NGUITools.SetActive(gamesytemNotOpen, false);
	}
	//显示系统未开启
	public void showGameSystemnotOpen(int type)
	{
		GameObject petObj=null;
		GameObject symbolObj=null;
		GameObject wuxianObj=null;
		GameObject day=null;
		GameObject weaponObj=null;
		
		foreach (Transform child in gamesytemNotOpen.transform)
		{
			if(child.gameObject.name=="PetButton")
			{
				NGUITools.SetActive(child.gameObject, false);
				petObj=child.gameObject;
			}else if(child.gameObject.name=="SymbolButton")
			{
				NGUITools.SetActive(child.gameObject, false);
				symbolObj=child.gameObject;
			}else if(child.gameObject.name=="wujin")
			{
				NGUITools.SetActive(child.gameObject, false);
				wuxianObj=child.gameObject;
			}else if(child.gameObject.name=="DayofweekDungeonButton")
			{
				NGUITools.SetActive(child.gameObject, false);
				day=child.gameObject;
			}else if(child.gameObject.name=="WeaponButton")
			{
				NGUITools.SetActive(child.gameObject, false);
				weaponObj=child.gameObject;
			}
			
		}
		
		NGUITools.SetActive(gamesytemNotOpen, true);
		if(type==1)
		{
			NGUITools.SetActive(weaponObj, true);
			openLabel.text = "武器 故事模式第"+weaponopenCount+"关通关开启";
		}else if(type==2)
		{
			NGUITools.SetActive(petObj, true);
			openLabel.text = "宠物 故事模式第"+petopenCount+"关通关开启";
		}else if(type==3)
		{
			NGUITools.SetActive(symbolObj, true);
			openLabel.text = "宝物 故事模式第"+symbolopenCount+"关通关开启";
		}else if(type==4)
		{
			NGUITools.SetActive(day, true);
			openLabel.text = "今日地下城 故事模式第"+daymodelopenCount+"关通关开启";
		}else if(type==5)
		{
			NGUITools.SetActive(wuxianObj, true);
			openLabel.text = "无尽挑战 故事模式第"+wuxianopenCount+"关通关开启";
		}

	}


	public void OnEveryDayLoginOpen()
	{
		GameNetSendWrapperManager.Get.SendDailySign(0, 1);
	}

	public void closeTaskView()
	{
		taskViewManagerscript.OnBackButton();
	}

	public void OpenTaskStage()
	{
		TweenOpenListWnd.Add(CharacterStatePanel);
		TweenOpenListWnd.Add(TaskStagePanel);
		TweenCloseListWnd.Add(RuneHoldPanel);
		TweenCloseListWnd.Add(StoryActStageListPanel);
		TweenCloseListWnd.Add(RankDungeonPanel);
		TweenCloseListWnd.Add(RankDungeonItemInfoPanel);
		
		OpenWndList();
		CloseWndList();
		
		GameNetSendWrapperManager.Get.SendTask();
	}

	//关卡数量
	public int getStageCount()
	{
		int count=0;
		for (int i = 0; i < Global.PlayerInfo.StageList.Count; i++) {
			Protocol.StageData stage = Global.PlayerInfo.StageList[i];
			for (int j = 0; j < Global.PlayerInfo.StoryStageList.Count; j++) {
				DBC_Attribute_Stage stageAttribut = Global.PlayerInfo.StoryStageList[j];
				if(stage.StageID ==stageAttribut.ID)
				{
					count+=1;
					break;
				}
			}
			
		}
		return count;
	} 


	public void toPay(string message)
	{
		paymessage=message;
		paytypemessage=buytype.ToString ();
		PayResult("success#qweweqwe#"+buyID);
	}
	public void goCenter()
	{
		GCMManager.GetInstance ().GoCenter ();
	}


	public void toExit()
	{
		GCMManager.GetInstance ().toExit();
	}
	
	public void PayResult(string message)
	{
		Debug.Log ("PayResult: "+message);
		Debug.Log ("paymessage:"+paymessage);
		
		string[] tempMessageList = message.Split(new char[]{'#'});
		string[] tempMessagegoodId = paymessage.Split(new char[]{'#'});
		Debug.Log ("1111111111111111111111111111111111");
		tempMessageList [1] = Global.PlayerInfo.UserID + Time.deltaTime;
		
		if(tempMessageList[0] == "fail")
		{
			UCommonMessageBoxTypeA.Get.SendMsg("购买失败", UCommonMessageBoxTypeA.eMessageType.Message_OK, null);
		}
		
		else
		{
			Debug.Log ("paytypemessage"+paytypemessage);
			if (int.Parse(paytypemessage)==5) {
				Debug.Log ("paytypemessage"+paytypemessage);
				Debug.Log ("bbbbbbbbbbbbbbbbbbbbbbbbbbbbbbbbbbbbbbbbbbb");
				GameNetSendWrapperManager.Get.SendBuyGift (int.Parse (tempMessagegoodId [0]), tempMessageList [1], tempMessageList [2]);
				return;
			}
			REQ_CashBuy token = new REQ_CashBuy ();
			token.goods = int.Parse (tempMessagegoodId [0]);
			token.GoodsType = int.Parse (paytypemessage);
			
			token.OS = Type_OS.AOS;
			token.ssid = tempMessageList [1];
			token.pbid = tempMessageList [2];
			
			GameNetSendWrapperManager.Get.SendCashBuy(token);
		}	
	}
}
