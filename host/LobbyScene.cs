// The lobby scene as the engine would load it: the UI root with the lobby's panels, each with its
// script, the common top bar, the message box, the tutorials, the sound manager and the lobby
// (SceneLobby) itself, plus the placeholder prefabs the lobby loads. Art is blank placeholders.
using System;
using System.Collections.Generic;
using System.Reflection;
using PathologicalGames;
using UnityEngine;

public static class LobbyScene {
	// SceneLobby's panel fields and the script each carries (SceneLobby.InitClass reads them).
	static readonly Dictionary<string, Type> Panels = new Dictionary<string, Type> {
		{ "CharacterStatePanel", typeof(UCharacterState) }, { "RuneHoldPanel", typeof(URuneHold) },
		{ "FriendInfoPanel", typeof(UFriendInfo) }, { "StoreListPanel", typeof(UStoreList) },
		{ "CharacterListPanel", typeof(UCharacterList) }, { "MailListPanel", typeof(UMailListNew) },
		{ "SetupPanel", typeof(USetup) }, { "UserInfoPanel", typeof(UUserInfo) },
		{ "RuneSummonPanel", typeof(URuneSummon) }, { "CharacterUpgradeDlgPanel", typeof(UCharacterUpgradeDlg) },
		{ "PetUpgradeDlgPanel", typeof(UPetUpgradeDlg) }, { "FriendInviteListPanel", typeof(UFriendInviteList) },
		{ "HeartGiftFriendListPanel", typeof(UHeartGiftFriendList) }, { "ReadyStorePanel", typeof(UReadyStore) },
		{ "DayofWeekStagePanel", typeof(UDayofWeekStage) }, { "WeaponEnchantDlg", typeof(UWeaponEnchantDlg) },
		{ "WeaponEnchantResultDlg", typeof(UWeaponEnchantResultDlg) }, { "WeaponRecallResultDlg", typeof(UWeaponRecallResultDlg) },
		{ "WeaponInfoDlg", typeof(UWeaponInfoDlg) }, { "SymbolChangeSlotDlg", typeof(USymbolChangeSlotDlg) },
		{ "SymbolSlotOpenDlg", typeof(USymbolSlotOpen) }, { "SymbolChangeDlg", typeof(USymbolChangeDlg) },
		{ "SymbolMolderDlg", typeof(USymbolMolderDlg) }, { "SymbolMolderResultDlg", typeof(USymbolMolderResultDlg) },
		{ "SymbolRecallResultDlg", typeof(USymbolRecallResultDlg) }, { "NoticeAttendanceCardEventResult", typeof(UNoticeAttendanceCardEventResult) },
		{ "RuneSummonResultDlg", typeof(URuneSummonResultDlg) }, { "SymbolMolderSelectListPanel", typeof(USymbolMolderSelectList) },
		{ "EventStorePanel", typeof(UEventStore) }, { "CharacterBuyResult", typeof(UCharacterBuyResult) },
		{ "CharacterLevelUpResult", typeof(UCharacterLevelUpResult) }, { "HelpFriendListPanel", typeof(UHelpFriendList) },
		{ "CharBuyDlg", typeof(UCharBuyDlg) }, { "ConditionUpgradePanel", typeof(UConditionUpgrade) },
		{ "WeaponRecallTypeSelectDlg", typeof(UWeaponRecallTypeSelect) }, { "BroadcastMessageListPanel", typeof(UBroadcastMessageList) },
		{ "RubyGiftFriendListPanel", typeof(URubyGiftFriendList) }, { "RankDungeonPanel", typeof(URankDungeonList) },
		{ "RankDungeonItemInfoPanel", typeof(URankDungeonItemInfo) }, { "RankDungeonRewardPanel", typeof(URankDungeonReward) },
		{ "CharChangePopupPanel", typeof(UCharChangePopup) }, { "ThanksgivingDayPanel", typeof(UThanksgivingDay) },
		{ "StoryActStageListPanel", typeof(UStoryActStageList) }, { "WeaponEnchantSelectListPanel", typeof(UWeaponEnchantSelectList) },
		{ "BeginnerSetStorePanel", typeof(UBeginerSetStore) }, { "TaskStagePanel", typeof(UTaskViewManager) },
		{ "RewardPanel", typeof(URewardLobby) }, { "DailyRewardPanel", typeof(UDailyReward) },
		{ "EveryDayLogin", typeof(UEveryDayLogin) },
		// the panels that no lobby field holds: they open on a reply, at entry or by a button
		{ "CouponEventPanel", typeof(UCouponEvent) }, { "NickNamePanel", typeof(UNickName) },
		{ "TermsWebViewPanel", typeof(UTermsWebView) }, { "NoticeEventPanel", typeof(UNoticeEvent) },
		{ "NoticeEventInvitePanel", typeof(UNoticeEventInvite) }, { "NoticeAttendanceCardEventPanel", typeof(UNoticeAttendanceCardEvent) },
		{ "DesignTablePatchPanel", typeof(UDesignTablePatch) }, { "RankSelfPanel", typeof(URankSelfPanel) },
	};

	// The panels the scene holds inactive, as it is saved, besides those SceneLobby.Init sets.
	static readonly string[] Hidden = {
		"EveryDayLogin", "NoticeAttendanceCardEventResult", "CharChangePopupPanel", "ConditionUpgradePanel",
		"RankDungeonRewardPanel", "RubyGiftFriendListPanel", "EventStorePanel", "CouponEventPanel", "NickNamePanel",
		"TermsWebViewPanel", "NoticeEventPanel", "NoticeEventInvitePanel", "NoticeAttendanceCardEventPanel",
		"DesignTablePatchPanel", "RankSelfPanel", "StoryActStageListPanel", "DayofWeekStagePanel", "RankDungeonPanel",
		"RankDungeonItemInfoPanel", "TaskStagePanel", "WeaponRecallTypeSelectDlg", "SymbolMolderSelectListPanel",
	};

	// The buttons a panel's scene places ("button path:panel opened"), which activate that panel.
	static readonly string[] OpenButtons = {
		"StoreListPanel/RubyListPanel/CouponButtonObject:CouponEventPanel", "UserInfoPanel/NickNameButton:NickNamePanel",
		"UserInfoPanel/TermsButton:TermsWebViewPanel", "CharacterListPanel/WeaponPanel/RecallButton:WeaponRecallTypeSelectDlg",
		"CharacterListPanel/SymbolPanel/MolderButton:SymbolMolderDlg",
	};

	// The character panel's buttons ("button path:SceneLobby method"), which open the lists, and the
	// upgrade hand's next steps after a panel button's own method.
	static readonly string[] LobbyButtons = {
		"CharacterStatePanel/CharacterButton:OnCharacterListOpen", "CharacterStatePanel/PetButton:OnPetListOpen",
		"CharacterStatePanel/SymbolButton:OnSymbolListOpen", "CharacterStatePanel/WeaponButton:OnWeaponListOpen",
		"CharacterLevelUpResult/OKButton:Role_UpLevel_Newtask_Step4", "CharacterUpgradeDlgPanel/CloseButton:Role_UpLevel_Newtask_Step5",
	};

	// The buttons of the panels ("button path:method"), wired to the panel's script.
	static readonly string[] PanelButtons = {
		"CharacterUpgradeDlgPanel/Upgrade/RightRune:OnUpgradeButton", "RankDungeonPanel/RewardButton:OnRewardButton",
		"CharacterLevelUpResult/OKButton:OnOKButton", "CharacterUpgradeDlgPanel/CloseButton:OnClose", "DailyRewardPanel/CloseButton:OnClose",
	};

	// The buttons of the list cells ("button:method"), as the cell prefabs wire their clicks; the
	// method is the button's own script's, else the cell's.
	static readonly Dictionary<Type, string> CellButtons = new Dictionary<Type, string> {
		{ typeof(UCharacterListSelectItem), "BuyButton:OnBuyButton ReinforcementButton:OnReinforcementButton OwnedButton:OnSelectCharacter" },
		{ typeof(UPetListSelectItem), "BuyButton:OnBuyButton ReinforcementButton:OnReinforcementButton InviteButton:OnInviteButton SelectButton:selectOrReinforcementButton" },
		{ typeof(URubyStoreItem), "BuyButton:OnBuy GiftButtonObject:OnGift" },
		{ typeof(UHeartStoreItem), "BuyButton:OnBuy" },
	};

	// The cells of the friend and mail lists: their widgets, and the buttons that send the list a message with themselves.
	static readonly Dictionary<string, string> FriendCells = new Dictionary<string, string> {
		{ "HeartGiftFriendListListBox", "NameLabel PhotoTexture:OnFriendInfo HeartButton:OnHeartSend" },
		{ "RubyGiftFriendListListBox", "NameLabel PhotoTexture GiveButton:OnGive" },
		{ "HelpFriendListListBox", "NameLabel PhotoTexture:OnFriendInfo" },
		{ "MailListBox", "SenderLabel MessageLabel RewardSprite RewardLabel AcceptButton:OnAccept DeleteButton:OnDelete" },
		// the cells of the weapon and symbol lists, likewise
		{ "WeaponInvenListBox", "WeaponSprite WeaponNameLabel WeaponGradeLabel NewObject Tutorial EnchantTutorial SelectButton:OnSelectWeapon EquipButton:OnEquipWeapon EnchantButton:OnEnchantWeapon" },
		{ "StuffListBox", "WeaponSprite WeaponNameLabel WeaponGradeLabel SelectButton:OnSelectStuff" },
		{ "SymbolInvenListBox", "SymbolSprite SymbolNameLabel SymbolCountLabel EquipButton:OnEquipSymbol RecallButton:OnRecallSymbol" },
		{ "SymbolListBox", "SymbolSprite SymbolNameLabel SymbolCountLabel SelectButton:OnSelectSymbol" },
	};

	// The friend profile's buttons, each with its label.
	static readonly string[] FriendInfoButtons = { "GiftButtonObject:GiftLabel", "TeaseButtonObject:TeaseLabel", "HelpButtonObject:HelpLabel", "HeartButtonObject:HeartLabel" };

	// Children that the lobby's start path and its panels look up by name.
	static readonly string[] Children = {
		"CharacterStatePanel/CharacterButton", "CharacterStatePanel/WeaponButton",
		"RuneHoldPanel/ButtonOption/StoryDungeonButton/nhSprite",
		"ReadyStorePanel/GameStartButton/nhSprite",
		"CharacterListPanel/CloseButton", "CharacterListPanel/WeaponPanel/WeaponEquipPanel/EquipSlot",
		"CharacterUpgradeDlgPanel/CloseButton", "CharacterUpgradeDlgPanel/Upgrade",
		"CharacterLevelUpResult/OKButton", "RankDungeonItemInfoPanel/RankGrid",
		"CharacterUpgradeDlgPanel/Upgrade/RightRune",
	};

	// The prefabs a script holds in a field, by the field's name, with the script each carries.
	static readonly Dictionary<string, Type> Prefabs = new Dictionary<string, Type> {
		{ "AwardItemPrefab", typeof(UEveryDayAwardItem) },
	};

	// The widgets each script finds among its children by name; the kind follows the name.
	static readonly Dictionary<Type, string> Widgets = new Dictionary<Type, string> {
		{ typeof(UBuySlotItem), "ItemSprite BuyPriceItemSprite ItemCountLabel ItemNameLabel ItemDesLabel BuyPriceLabel" },
		{ typeof(UCharBuyDlg), "BuyDescLabel PriceLabel BuyButtonLabel CancelButtonLabel CharBuyDescLabel LevelLabel CharBuyDlgTitleLabel CharSprite PriceItemSprite" },
		{ typeof(UCharChangePopup), "CharChangePopupDescLabel CharChangePopupTitleLabel CharSprite" },
		{ typeof(UCharacterBuyResult), "CharNameLabel OkLabel AttributeChar/CharHPLabel AttributeChar/CharAttackLabel01 AttributeChar/CharAttackLabel02 AttributePet/PetAttack AttributePet/PetOption CharSprite AttributeChar/OptionSprite02 AttributeChar/OptionSprite03" },
		{ typeof(UCharacterLevelUpResult), "NameLabel LevelLabel AttackLabel RewardNameLabel IconSprite RewardSprite" },
		{ typeof(UCharacterListSelect), "CharDescLabel CharStarCountLabel" },
		{ typeof(UCharacterState), "CharNameLabel CharLevelLabel CharHPLabel CharAttackLabel PetNameLabel PetLevelLabel PetAttackLabel WeaponNameLabel CharSprite PetSprite WeaponSprite" },
		{ typeof(UCharacterUpgradeDlg), "CharNameLabel CurrentLevelLabel CurrentHPLabel CurrentAttackLabel NextLevelLabel NextHPLabel NextAttackLabel CharSprite Upgrade/PriceLabel Upgrade/PriceItemSprite" },
		{ typeof(UCommonMessageBoxTypeA), "EmptyMessageBoxTitle MBCancelButtonLabel MBOKButtonLabel MessageBoxTitle OKButtonLabel" },
		{ typeof(UConditionUpgrade), "CloseLabel OKLabel DescLabel RuneSummonTitleLabel" },
		{ typeof(UCountAward), "lingqu items" },
		{ typeof(UCouponEvent), "CloseButtonLabel OKButtonLabel TitleLabel CouponInputLabel" },
		{ typeof(UDayofWeekStage), "CharChangeLabel DayofWeekStageTitelLabel CharSprite" },
		{ typeof(UDayofWeekStageItem), "StageNumLabel" },
		{ typeof(UDesignTablePatch), "NameLabel" },
		{ typeof(UEveryDayAwardItem), "DayLabel NumberLabel" },
		{ typeof(UFriendInfo), "GiftLabel TeaseLabel FriendInfoLabel HelpLabel HeartLabel NameLabel HighScoreLabel RetentionCharLabel KakaoImage" },
		{ typeof(UHeartStoreItem), "EventDescLabel NameLabel PriceLabel ItemSprite PriceItemSprite" },
		{ typeof(UNickName), "DescLabel OKButtonLabel NickTitleLabel InputLabel" },
		{ typeof(UNoticeAttendanceCardEvent), "AttendanceCardTitleLabel ResultDescLabel DayLabel" },
		{ typeof(UNoticeAttendanceCardEventResult), "CloseLabel AttendanceCardResultTitleLabel DescLabel ItemCount01 ItemCount02 ItemCount03 ItemDescLabel01 ItemDescLabel02 DayLabel ItemSprite01 ItemSprite02 ItemSprite03" },
		{ typeof(UNoticeEvent), "NoticeLabel CloseButtonLabel OkButtonLabel TitleLabel" },
		{ typeof(UNoticeEventInvite), "CloseButtonLabel TitleLabel InviteCountDescLabel" },
		{ typeof(UPetListSelectItem), "BuyButton/BuyButtonLable ReinforcementButton/ReinforcementButtonLable UpgradeCharacterObject/UseRuneEquipLabel SelectButtonLabel InviteButton/InvateButtonLabel EventObject/EventLabel UpgradeCharacterObject/UpgradeButtonLabel BuyButton/BuyPriceLabel UnLockCharacter/UnLockCharacterDescLabel NameLabel AttackLabel ShotLabel LevelLabel StarObject/StarCountLabel PetSprite BuyButton/BuyItemSprite BackGround TopLeftBorder TopRightBorder BottomBorder bottomLeft bottomright QualitySprite ReinforcementProgressBar" },
		{ typeof(UPetUpgradeDlg), "PetSelectDescLabel BuyButtonLabel InvateButtonLabel PetUpgradeDlgLabel EnhanceProgressLabel LeftCurrentRuneLabel RightCurrentRuneLabel BuyOption/PriceLabel CurrentOptionLabel CurrentAttackDescLabel CurrentLevelLabel NextLevelLabel LastUpgradeLabel NextOptionLabel NextAttackDescLabel PetDescLabel SpecialAttackLabel Upgrade/RightRuneLabel Label_name Label_level Label_skillname Label_getAttack EnhanceProgressBar PetSprite LeftRuneSprite RightRuneSprite BuyOption/PriceItemSprite RuneSprite Upgrade/RightRuneIconSprite Sprite_level Sprite_people" },
		{ typeof(URankDungeonItem), "NameLabel RankLabel ScoreLabel CharSprite" },
		{ typeof(URankDungeonList), "MyRankLabel MyRewardLabel" },
		{ typeof(URankDungeonReward), "OKLabel RankDungeonRewardTitleLabel OtherItemLabel ItemCountLabel ItemNameLabel RankLabel ItemSprite" },
		{ typeof(URubyStore), "BonusStoreButtonLabel CouponButtonLabel EventLabel" },
		{ typeof(URewardLobby), "ItemNameLabel" },
		{ typeof(URuneHold), "RuneHoldTitelLabel RuneExplainLabel GameReadyButtonLabel RuneSummonButtonLabel GameDungeonButtonLabel GameNextButtonLabel StoryDungeonButtonLabel Label_FreeTicketCount RuneBlackCountLabel RuneBlueCountLabel RuneGoldCountLabel RuneGreenCountLabel RunePurpleCountLabel RuneRedCountLabel AddBlackRuneCountLabel AddBlueRuneCountLabel AddGoldRuneCountLabel AddGreenRuneCountLabel AddPurpleRuneCountLabel AddRedRuneCountLabel CharChangeLabel DayofweekDungeonButtonLabel SpecialDungeonButtonLabel RuneBlackProgressBar RuneBlueProgressBar RuneGreenProgressBar RunePurpleProgressBar RuneRedProgressBar RuneGoldProgressBar GameDungeonButtonA GameDungeonButtonB GameNextButton RuneSummonButton" },
		{ typeof(URuneSummon), "RuneSummonTitleLabel RuneBoxOpenLabel RuneBoxOpenDescLabel PriceCountLabel KeyCountLabel PriceItemSprite CloseButton RuneBoxOpenButton" },
		{ typeof(UStageMapItem), "StageNumLabel" },
		{ typeof(UStoreList), "GoldUncheckTitleLabel GoldCheckTitleLabel HeartUncheckTitleLabel HeartCheckTitleLabel RubyUncheckTitleLabel RubyCheckTitelLabel RubyGiftUncheckTitleLabel RubyGiftCheckTitelLabel" },
		{ typeof(UStoryActStageList), "CharChangeLabel StoryActTitleLabel CharSprite" },
		{ typeof(USymbolInven), "SymbolCountLabel" },
		{ typeof(USymbolMolderDlg), "SymbolNameLabel SymbolSprite" },
		{ typeof(USymbolMolderResultDlg), "SymbolNameLabel OopsPointLabel SymbolSprite" },
		{ typeof(USymbolRecallResultDlg), "SymbolNameLabel SymbolSprite" },
		{ typeof(UThanksgivingDay), "ThanksgivingDayTitleLabel CurrentItemDescLabel OkLabel PeriodDescLabel ItemCountLabel RewardItemDescLabel_01 RewardItemCountLabel_01 RewardItemDescLabel_02 RewardItemCountLabel_02 RewardItemDescLabel_03 RewardItemCountLabel_03 RewardItemSprite_01 RewardItemSprite_02 RewardItemSprite_03" },
		{ typeof(UWeaponEnchantDlg), "WeaponNameLabel WeaponGradeLabel WeaponSprite StuffNameLabel StuffSprite" },
		{ typeof(UWeaponEnchantResultDlg), "WeaponNameLabel WeaponGradeLabel WeaponSprite" },
		{ typeof(UWeaponEquip), "WeaponNameLabel WeaponGradeLabel CharNameLabel WeaponSprite CharSprite" },
		{ typeof(UWeaponInven), "WeaponCountLabel" },
	};

	/// <summary>The lobby's sounds, loaded into the sound pool with the scene.</summary>
	static readonly string[] Sounds = { "BGM_Lobby_UI", "UI_CharBuy" };

	// The sub-panels the panels hold (path under the UI root, script).
	static readonly Dictionary<string, Type> SubPanels = new Dictionary<string, Type> {
		{ "StoreListPanel/RubyListPanel", typeof(URubyStore) }, { "StoreListPanel/GoldListPanel", typeof(UGoldStore) },
		{ "StoreListPanel/HeartListPanel", typeof(UHeartStore) }, { "StoreListPanel/RubyGiftListPanel", typeof(URubyGiftStoreList) },
		{ "CharacterListPanel/CharacterListSelect", typeof(UCharacterListSelect) }, { "CharacterListPanel/PetListSelect", typeof(UPetListSelect) },
		{ "CharacterListPanel/SymbolPanel", typeof(UCharacterListSymbol) }, { "CharacterListPanel/SymbolPanel/SymbolEquip", typeof(USymbolEquip) },
		{ "CharacterListPanel/SymbolPanel/SymbolInven", typeof(USymbolInven) }, { "CharacterListPanel/WeaponPanel", typeof(UCharacterListWeapon) },
		{ "CharacterListPanel/WeaponPanel/WeaponEquipPanel", typeof(UWeaponEquip) }, { "CharacterListPanel/WeaponPanel/WeaponInven", typeof(UWeaponInven) },
		{ "RewardPanel", typeof(URewardBtnMng) },
	};

	// The cell script of each list box, by the list box's field name.
	static readonly Dictionary<string, Type> ListItems = new Dictionary<string, Type> {
		{ "FriendInviteListBox", typeof(UFriendInviteListPageItem) }, { "RubyStoreListBoxBoxInfo", typeof(URubyStoreItem) },
		{ "GoldStoreListBoxBoxInfo", typeof(UHeartStoreItem) }, { "HeartStoreListBoxBoxInfo", typeof(UHeartStoreItem) },
		{ "RubyGiftStoreListBoxBoxInfo", typeof(URubyStoreItem) }, { "CharacterListSelectListBoxInfo", typeof(UCharacterListSelectItem) },
		{ "PetListSelectListBoxInfo", typeof(UPetListSelectItem) }, { "RankDungeonListBox", typeof(URankDungeonItem) },
	};

	// The prefabs the lobby loads by path, with their widgets ("parent/name" nested; icons and sprites are sprites, the rest labels).
	static readonly Dictionary<string, string> PathPrefabs = new Dictionary<string, string> {
		{ "UI/Lobby/RankDungeonRewardItem", "ItemSprite ItemCountLabel ItemNameLabel" },
		{ "UI/Lobby/RankListItem", "RankNums RankItem0/icon RankItem0/num RankItem1/icon RankItem1/num" },
	};

	/// <summary>Creates the lobby scene and wakes it, as loading it would; returns the lobby.</summary>
	public static SceneLobby Build() {
		// Resources loaded by path (the sound pool, the sounds and the list prefabs) are
		// registered before anything wakes and loads them.
		RegisterPrefabs();

		// The scene's objects wake together when it is loaded: the UI first, then the lobby.
		GameObject scene = new GameObject("LobbyScene");
		scene.SetActive(false);
		GameObject root = Child(scene, "UILobbyRoot");
		Dictionary<string, GameObject> panels = new Dictionary<string, GameObject>();
		foreach (KeyValuePair<string, Type> panel in Panels)
			panels[panel.Key] = Child(root, panel.Key);
		panels["AboutPanel"] = Child(root, "AboutPanel");
		// These children are made before any script is added, so Wire's Find and AddWidgets' name
		// check reuse them rather than adding a second object of the same name.
		foreach (string path in Children)
			Path(root, path);
		foreach (KeyValuePair<string, Type> panel in Panels)
			panels[panel.Key].AddComponent(panel.Value);
		foreach (KeyValuePair<string, Type> panel in SubPanels)
			Path(root, panel.Key).AddComponent(panel.Value);
		// The sliding panels' tweens, off until played; the end of one calls the panel's OnTween.
		foreach (string name in new[] { "CharacterStatePanel", "RuneHoldPanel", "StoryActStageListPanel", "DayofWeekStagePanel", "RankDungeonPanel", "RankDungeonItemInfoPanel", "TaskStagePanel" }) {
			// The tweens start disabled so they do not play on wake. OnTween is hooked only when
			// the panel's script has a public method of that name, since EventDelegate binds by
			// name.
			TweenPosition tween = panels[name].AddComponent<TweenPosition>();
			tween.enabled = false;
			// Every name in the list above must be a key of Panels; otherwise the lookup throws.
			MonoBehaviour script = (MonoBehaviour)panels[name].GetComponent(Panels[name]);
			if (script.GetType().GetMethod("OnTween") != null)
				tween.onFinished.Add(new EventDelegate(script, "OnTween"));
		}
		panels["NoticeAttendanceCardEventResult"].AddComponent<UIPanel>();
		Path(root, "RankDungeonItemInfoPanel/RankGrid").AddComponent<UIGrid>();
		TaskViews(panels["TaskStagePanel"]);
		// There are six buy slots, named Slot1 to Slot6, and SlotIndex is 1-based to match.
		for (int i = 1; i <= 6; i++) {
			GameObject slot = Child(panels["ReadyStorePanel"], "Slot" + i);
			slot.AddComponent<UIToggle>();
			slot.AddComponent<UBuySlotItem>().SlotIndex = i;
		}
		UStoryActStageList stageList = panels["StoryActStageListPanel"].GetComponent<UStoryActStageList>();
		// one stage item for each map level of the story worlds in the rows
		int levels = 0;
		// The loop takes the highest Map_Level among rows whose StageTableName is 0. For example,
		// levels up to 12 give items StageItem0 through StageItem11. With no such rows, no items
		// are made.
		foreach (DBC_Attribute_Stage stage in DBC_Attribute_Stage.Select(s => s.StageTableName == 0))
			levels = Math.Max(levels, stage.Map_Level);
		for (int i = 0; i < levels; i++)
			stageList.StageItemList.Add(StageItem(panels["StoryActStageListPanel"], i, typeof(UStageMapItem)));
		UDayofWeekStage dayStages = panels["DayofWeekStagePanel"].GetComponent<UDayofWeekStage>();
		for (int i = 0; i < 2; i++)
			dayStages.StageList.Add(StageItem(panels["DayofWeekStagePanel"], i, typeof(UDayofWeekStageItem)).GetComponent<UDayofWeekStageItem>());
		UBroadcastMessageList broadcasts = panels["BroadcastMessageListPanel"].GetComponent<UBroadcastMessageList>();
		broadcasts.ScrollRangePanel = Child(broadcasts.gameObject, "ScrollRangePanel");
		broadcasts.ScrollRangePanel.AddComponent<UIPanel>().baseClipRegion = new Vector4(0, 0, 400, 400);
		broadcasts.ScrollGrid = Child(broadcasts.ScrollRangePanel, "Grid");
		broadcasts.ScrollGrid.AddComponent<UIGrid>().cellHeight = 100;
		broadcasts.ListBoxItem = new GameObject("BroadcastMessageItem");
		Child(broadcasts.ListBoxItem, "MessageLabel").AddComponent<UILabel>();
		// The broadcast cell prefab lives outside the scene and is loaded by this path.
		EngineLoop.RegisterResource("UI/Lobby/BroadcastMessageItem", broadcasts.ListBoxItem);
		UEventStore eventStore = panels["EventStorePanel"].GetComponent<UEventStore>();
		eventStore.PackObjects = Objects(panels["EventStorePanel"], "Pack", 3);
		foreach (GameObject pack in eventStore.PackObjects)
			AddWidgets(pack, "NameLabel PriceLabel ItemLabel");
		// The scene is still inactive here, so the lookup must include inactive objects; without
		// true it would return nothing. The stage items, packs and broadcast list above already
		// exist, so Wire's lookups by name reuse them instead of making duplicates.
		foreach (MonoBehaviour script in root.GetComponentsInChildren<MonoBehaviour>(true))
			Wire(script);
		// This runs after Wire because it reads objects that Wire created or placed: the symbol
		// equip script and the molder's result marks. The same holds for the rank, reward, coupon,
		// friend-info and tutorial steps below.
		WeaponAndSymbolSlots(panels);
		URankSelfPanel rankSelf = panels["RankSelfPanel"].GetComponent<URankSelfPanel>();
		foreach (GameObject rank in new[] { rankSelf.obMy, rankSelf.obOther }) {
			rank.AddComponent<TweenPosition>().enabled = false;
			rank.AddComponent<TweenRotation>().enabled = false;
		}
		// the reward pop-up's buttons: confirm, and equip for a weapon
		URewardBtnMng rewardButtons = panels["RewardPanel"].GetComponent<URewardBtnMng>();
		foreach (GameObject button in new[] { rewardButtons.Confirm_Btn, rewardButtons.Equip_Btn })
			Child(button, "Label").AddComponent<UILabel>();
		rewardButtons.Confirm_Btn.AddComponent<UIButton>().onClick.Add(new EventDelegate(panels["RewardPanel"].GetComponent<URewardLobby>(), "OnClick"));
		rewardButtons.Equip_Btn.AddComponent<UIButton>().onClick.Add(new EventDelegate(panels["RewardPanel"].GetComponent<URewardLobby>(), "OnEquipClick"));
		foreach (string opener in OpenButtons) {
			string[] parts = opener.Split(':');
			GameObject button = Path(root, parts[0]);
			button.AddComponent<UIButton>();
			button.AddComponent<UIButtonActivate>().target = panels[parts[1]];
		}
		foreach (string wiring in PanelButtons) {
			string[] parts = wiring.Split(':');
			// The panel is found by the first segment of the button path. Its object name equals
			// its key, because Child named it, so Panels[panel.name] returns its script type.
			GameObject panel = panels[parts[0].Split('/')[0]];
			Path(root, parts[0]).AddComponent<UIButton>().onClick.Add(new EventDelegate(panel.GetComponent(Panels[panel.name]) as MonoBehaviour, parts[1]));
		}
		// The coupon label was made by URubyStore's widgets somewhere under the store panel. It is
		// moved under the coupon button object, so it shows and hides with that button.
		Global.GetChild(panels["StoreListPanel"], "CouponButtonLabel").transform.parent = Path(root, "StoreListPanel/RubyListPanel/CouponButtonObject").transform;
		foreach (string button in FriendInfoButtons) {
			string[] parts = button.Split(':');
			// Each label (for example "GiftLabel") was made by UFriendInfo's widgets. It is moved
			// under its button object (for example "GiftButtonObject"), which Wire made from the
			// field of that name.
			Global.GetChild(panels["FriendInfoPanel"], parts[1]).transform.parent = Global.GetChild(panels["FriendInfoPanel"], parts[0]).transform;
		}
		// the terms page: its asset, the button's second message, and the UI camera its insets are measured with
		UIButtonMessage terms = Path(root, "UserInfoPanel/TermsButton").AddComponent<UIButtonMessage>();
		terms.target = panels["TermsWebViewPanel"];
		terms.functionName = "ActivateWebView";
		panels["TermsWebViewPanel"].GetComponent<UTermsWebView>().Url = "terms.html";
		GameObject camera = Path(root, "Camera");
		camera.AddComponent<Camera>();
		camera.tag = "GUICamera";
		// the start tutorial's highlights of the story button and the story map
		panels["RuneHoldPanel"].GetComponent<URuneHold>().StartTutorial.AddComponent<UISprite>().spriteName = "TutorialHighlight";
		panels["StoryActStageListPanel"].GetComponent<UStoryActStageList>().StartTutorial.AddComponent<UISprite>().spriteName = "TutorialHighlight";
		// the rune panel's next-stage button
		Global.GetChild(panels["RuneHoldPanel"], "GameNextButton").GetComponent<UIButton>().onClick.Add(new EventDelegate(panels["RuneHoldPanel"].GetComponent<URuneHold>(), "OnNextStage"));
		// the story hints' hands, hidden until a hint shows them
		foreach (string hint in new[] { "RuneHoldPanel/ButtonOption/StoryDungeonButton/nhSprite", "ReadyStorePanel/GameStartButton/nhSprite" }) {
			Path(root, hint).AddComponent<UISprite>().spriteName = "Hand";
			Path(root, hint).SetActive(false);
		}
		// A streak reward row: its state sprite, a sprite and a count label a reward, after its title.
		foreach (UCountAward award in root.GetComponentsInChildren<UCountAward>(true)) {
			foreach (GameObject row in new[] { award.item1, award.item2, award.item3 }) {
				Child(row, "lingqu").AddComponent<UISprite>();
				for (int i = 0; i < 3; i++)
					Child(row, "Label" + i).AddComponent<UILabel>();
				for (int i = 0; i < 2; i++)
					Child(row, "items").AddComponent<UISprite>();
			}
		}

		// Panels are hidden only after all wiring, so every lookup above saw the full tree. They
		// stay asleep when the scene activates and wake when something opens them.
		foreach (string name in Hidden)
			panels[name].SetActive(false);

		// This object is not under the scene, so it is active, and each script on it wakes as soon
		// as it is added, before Wire or the assignment below fills its fields.
		GameObject common = new GameObject("SceneLobbyCommon");
		UTopInfo topInfo = Child(common, "TopInfo").AddComponent<UTopInfo>();
		Wire(topInfo);
		common.AddComponent<SceneLobbyCommon>().TopInfoScript = topInfo;
		BuildMessageBox();
		// the tutorials' balloons (a tap goes on) and the new-task hand, hidden until shown
		foreach (MonoBehaviour tutorial in new MonoBehaviour[] { Child(scene, "GameStartTutorial").AddComponent<GameStartTutorial>(), Child(scene, "GameWeaponTutorial").AddComponent<GameWeaponTutorial>() }) {
			Wire(tutorial);
			GameObject balloon = Global.GetChild(tutorial.gameObject, "BalloonPanel");
			Child(balloon, "BalloonLabel").AddComponent<UILabel>();
			balloon.AddComponent<UIButton>().onClick.Add(new EventDelegate(tutorial, "OnTouch"));
			balloon.SetActive(false);
		}
		NewTask newTask = Child(scene, "NewTask").AddComponent<NewTask>();
		Wire(newTask);
		newTask.Hand.AddComponent<UISprite>().spriteName = "Hand";
		newTask.Hand.SetActive(false);
		GameObject platform = new GameObject("MessageReceiver");
		platform.AddComponent<MessageReceiver>();
		platform.AddComponent<ReturnP>();

		// The sound manager is switched off before its script is added, so its Awake waits until
		// EditorPoolName is set. That name matches the "Pool/LobbySound" pool registered in
		// RegisterPrefabs.
		GameObject sound = new GameObject("GameSoundManager");
		sound.SetActive(false);
		sound.AddComponent<GameSoundManager>().EditorPoolName = "LobbySound";
		sound.SetActive(true);

		SceneLobby lobby = Child(scene, "SceneLobby").AddComponent<SceneLobby>();
		// Every public GameObject field of SceneLobby whose name matches a panel key gets that
		// panel. A field with no matching key keeps its value.
		foreach (FieldInfo field in typeof(SceneLobby).GetFields()) {
			if (field.FieldType == typeof(GameObject) && panels.ContainsKey(field.Name))
				field.SetValue(lobby, panels[field.Name]);
		}
		lobby.UILobbyRoot = root;
		foreach (string wiring in LobbyButtons) {
			string[] parts = wiring.Split(':');
			// Each button must already carry a UIButton. The last two got theirs in the
			// PanelButtons loop, so this lobby step is added after, and runs after, the panel's
			// own method. Moving this loop above that one would reverse the order.
			Path(root, parts[0]).GetComponent<UIButton>().onClick.Add(new EventDelegate(lobby, parts[1]));
		}
		lobby.gameSystemOpen = FeatureButtons(root, "GameSystemOpen");
		lobby.openicon = Child(lobby.gameSystemOpen, "Icon").AddComponent<UISprite>();
		lobby.gamesytemNotOpen = FeatureButtons(root, "GameSystemNotOpen");
		lobby.notopenicon = Child(lobby.gamesytemNotOpen, "Icon").AddComponent<UISprite>();
		lobby.openLabel = Child(lobby.gamesytemNotOpen, "OpenLabel").AddComponent<UILabel>();
		lobby.weaponlock = Child(root, "WeaponLock");
		lobby.petlock = Child(root, "PetLock");
		lobby.symbollock = Child(root, "SymbolLock");
		lobby.daylock = Child(root, "DayLock");
		lobby.wuxianlock = Child(root, "WuxianLock");
		// Activation wakes every active object under the scene. Hidden panels, the reward popup
		// and the balloons stay asleep until shown.
		scene.SetActive(true);
		return lobby;
	}

	/// <summary>
	/// What the scene sets on a script: its sub-panel fields (the child of that name, or the script
	/// found under it), toggles, and its list boxes (scroll panel, grid and cell prefab).
	/// </summary>
	static void Wire(MonoBehaviour script) {
		AddWidgets(script);
		foreach (FieldInfo field in script.GetType().GetFields()) {
			object value = field.GetValue(script);
			// A list box info field is created with its parameterless constructor when it is null.
			// It then gets a clip panel, a grid and a cell prefab.
			if (typeof(UListBoxInfoBase).IsAssignableFrom(field.FieldType)) {
				if (value == null)
					field.SetValue(script, value = Activator.CreateInstance(field.FieldType));
				// The character list's panel and grid use their own names,
				// "CharactorScrollRangePannel" and "CharactorScrollGrid", rather than the field's
				// name and "Grid".
				bool characters = field.Name == "CharacterListSelectListBoxInfo";
				GameObject panel = Child(script.gameObject, characters ? "CharactorScrollRangePannel" : field.Name);
				panel.AddComponent<UIPanel>().baseClipRegion = new Vector4(0, 0, 400, 400);
				GameObject grid = Child(panel, characters ? "CharactorScrollGrid" : "Grid");
				UIGrid uiGrid = grid.AddComponent<UIGrid>();
				uiGrid.cellWidth = uiGrid.cellHeight = 100;
				grid.AddComponent<UICenterOnChild>();
				GameObject item = new GameObject(characters ? "CharacterListSelectItem" : field.Name + "Item");
				// The cell prefab is loaded by this path. For example, field "MailListBox" gives
				// "UI/Lobby/MailListBoxItem", and the character list gives
				// "UI/Lobby/CharacterListSelectItem". The cell is made at the top level, not under
				// the list.
				EngineLoop.RegisterResource("UI/Lobby/" + item.name, item);
				Type itemType;
				if (ListItems.TryGetValue(field.Name, out itemType))
					Cell((MonoBehaviour)item.AddComponent(itemType));
				string cell;
				if (FriendCells.TryGetValue(field.Name, out cell))
					FriendCell(item, cell, script.gameObject);
				if (characters)
					Child(item, "ReinforcementButton");
				if (item.GetComponent<UFriendInviteListPageItem>() != null) {
					List<GameObject> slots = new List<GameObject>();
					// An invite page holds four friend slots, Friend0 to Friend3, and each is
					// wired in turn.
					for (int i = 0; i < 4; i++) {
						slots.Add(Child(item, "Friend" + i));
						Wire(slots[i].AddComponent<UFriendInviteItem>());
					}
					item.GetComponent<UFriendInviteListPageItem>().InviteFriendListObject = slots;
				}
				// These are set by name through reflection. Every list box info type must have
				// public fields named ListBoxItem, ScrollRangePanel and ScrollGrid; otherwise
				// GetField returns null and this line throws.
				field.FieldType.GetField("ListBoxItem").SetValue(value, item);
				field.FieldType.GetField("ScrollRangePanel").SetValue(value, panel);
				field.FieldType.GetField("ScrollGrid").SetValue(value, grid);
			} else if (value == null && field.FieldType == typeof(GameObject) && Prefabs.ContainsKey(field.Name)) {
				GameObject prefab = new GameObject(field.Name);
				// A prefab field is registered at "UI/Lobby/" plus the field name, for example
				// "UI/Lobby/AwardItemPrefab", and its own script is wired like a scene script.
				EngineLoop.RegisterResource("UI/Lobby/" + field.Name, prefab);
				prefab.AddComponent<UIPanel>();
				Wire((MonoBehaviour)prefab.AddComponent(Prefabs[field.Name]));
				field.SetValue(script, prefab);
			} else if (value == null && field.FieldType == typeof(GameObject)) {
				// Transform.Find with a plain name searches direct children only. A same-named
				// object deeper in the tree is not reused.
				Transform child = script.transform.Find(field.Name);
				GameObject go = child != null ? child.gameObject : Child(script.gameObject, field.Name);
				if (field.Name.EndsWith("Toggle")) {
					Path(go, "bg");
					Path(go, "check");
				}
				if (field.Name.StartsWith("Tutorial"))
					go.AddComponent<UISprite>().spriteName = "Hand";
				field.SetValue(script, go);
			} else if (value == null && typeof(MonoBehaviour).IsAssignableFrom(field.FieldType)) {
				// A widget is the child of the field's name; a panel's script is found under it.
				bool widget = typeof(UIWidget).IsAssignableFrom(field.FieldType) || field.FieldType == typeof(UIButton) || field.FieldType == typeof(UISlider);
				// A non-widget script field takes the first matching script anywhere below,
				// including inactive ones, other than the script itself. Only when none exists is
				// a child of the field's name made and wired.
				MonoBehaviour found = widget ? null : (MonoBehaviour)Array.Find(script.GetComponentsInChildren<MonoBehaviour>(true), c => field.FieldType.IsInstanceOfType(c) && c != script);
				if (found == null) {
					Transform child = script.transform.Find(field.Name);
					GameObject go = child != null ? child.gameObject : Child(script.gameObject, field.Name);
					found = (MonoBehaviour)(go.GetComponent(field.FieldType) ?? go.AddComponent(field.FieldType));
					Wire(found);
				}
				field.SetValue(script, found);
			}
		}
	}

	static void BuildMessageBox() {
		GameObject msgBox = Path(new GameObject("UICommonAnchor"), "CommonMsgBoxTypeA");
		msgBox.SetActive(false);
		UCommonMessageBoxTypeA box = msgBox.AddComponent<UCommonMessageBoxTypeA>();
		box.MBMessageBox = Child(msgBox, "MBMessageBox");
		box.EmptyMessageBox = Child(msgBox, "EmptyMessageBox");
		box.MBOkButton = Child(box.MBMessageBox, "MBOkButton");
		box.MBCancelButton = Child(box.MBMessageBox, "MBCancelButton");
		box.OkButton = Child(box.MBMessageBox, "OkButton");
		box.OKLabel = Child(box.OkButton, "OKButtonLabel").AddComponent<UILabel>();
		box.MBOKLabel = Child(box.MBOkButton, "MBOKButtonLabel").AddComponent<UILabel>();
		Child(box.MBMessageBox, "Message").AddComponent<UILabel>();
		Child(box.EmptyMessageBox, "Message").AddComponent<UILabel>();
		foreach (GameObject button in new[] { box.MBOkButton, box.MBCancelButton, box.OkButton }) {
			UCommonMessageBoxBtn script = button.AddComponent<UCommonMessageBoxBtn>();
			// Only the cancel button reports IsOk as false; the two OK buttons both report true.
			script.IsOk = button != box.MBCancelButton;
			script.parentControl = msgBox;
		}
		// The box is built while inactive and switched on only after every field is set, so it
		// wakes fully wired.
		msgBox.SetActive(true);
	}

	static void RegisterPrefabs() {
		GameObject pool = new GameObject("LobbySound");
		SpawnPool spawnPool = pool.AddComponent<SpawnPool>();
		foreach (string name in Sounds) {
			GameObject clip = new GameObject(name);
			// Each sound is 44100 samples on one channel at 44100 Hz, which is one second long.
			clip.AddComponent<AudioSource>().clip = AudioClip.Create(name, 44100, 1, 44100, false, false);
			EngineLoop.RegisterResource("Sounds/" + name, clip);
			// Each sound becomes a prefab pool of the "LobbySound" spawn pool, the name the sound
			// manager is given.
			spawnPool._perPrefabPoolOptions.Add(new PrefabPool(clip.transform));
		}
		EngineLoop.RegisterResource("Pool/LobbySound", pool);
		foreach (KeyValuePair<string, string> prefab in PathPrefabs) {
			// The prefab is named by its last path segment: "UI/Lobby/RankListItem" gives
			// "RankListItem".
			GameObject item = new GameObject(prefab.Key.Substring(prefab.Key.LastIndexOf('/') + 1));
			foreach (string name in prefab.Value.Split(' ')) {
				GameObject widget = Path(item, name);
				// "RankItem0/icon" and names containing "Sprite" become sprites. "RankNums" and
				// "num" become labels. "RankItem0" itself gets nothing.
				if (name.EndsWith("icon") || name.Contains("Sprite"))
					widget.AddComponent<UISprite>();
				else
					widget.AddComponent<UILabel>();
			}
			EngineLoop.RegisterResource(prefab.Key, item);
		}
	}

	/// <summary>Adds the named widgets a script looks for under its object.</summary>
	static void AddWidgets(MonoBehaviour script) {
		string names;
		// The lookup is by exact runtime type, so a subclass does not pick up its base class's
		// widget entry.
		if (Widgets.TryGetValue(script.GetType(), out names))
			AddWidgets(script.gameObject, names);
	}

	/// <summary>A cell with its script wired, and its buttons wired to their methods.</summary>
	static void Cell(MonoBehaviour cell) {
		Wire(cell);
		string buttons;
		if (!CellButtons.TryGetValue(cell.GetType(), out buttons))
			return;
		foreach (string wiring in buttons.Split(' ')) {
			string[] parts = wiring.Split(':');
			GameObject button = Path(cell.gameObject, parts[0]);
			// The handler goes to the first script on the button object that has a public method
			// of that name, otherwise to the cell. An existing UIButton, such as one AddWidgets
			// made for a name ending in "Button", is reused.
			MonoBehaviour target = Array.Find(button.GetComponents<MonoBehaviour>(), c => c.GetType().GetMethod(parts[1]) != null) ?? cell;
			(button.GetComponent<UIButton>() ?? button.AddComponent<UIButton>()).onClick.Add(new EventDelegate(target, parts[1]));
		}
	}

	/// <summary>A friend cell's widgets; its button ("name:method") sends the list that method with the button.</summary>
	static void FriendCell(GameObject cell, string names, GameObject list) {
		foreach (string name in names.Split(' ')) {
			string[] parts = name.Split(':');
			AddWidgets(cell, parts[0]);
			// A button gets a UIButton from AddWidgets plus a sprite named after itself. For
			// "HeartButton:OnHeartSend", the list receives OnHeartSend when it is clicked. A
			// non-button entry such as "PhotoTexture:OnFriendInfo" gets only the message.
			if (parts[0].EndsWith("Button"))
				Global.GetChild(cell, parts[0]).AddComponent<UISprite>().spriteName = parts[0];
			if (parts.Length > 1) {
				UIButtonMessage message = Global.GetChild(cell, parts[0]).AddComponent<UIButtonMessage>();
				message.target = list;
				message.functionName = parts[1];
			}
		}
	}

	/// <summary>Adds the named widgets ("parent/name" nested) under an object, where missing; the kind follows the name.</summary>
	static void AddWidgets(GameObject parent, string names) {
		foreach (string name in names.Split(' ')) {
			// Existence is checked by the last segment only. "Upgrade/PriceLabel" is skipped when
			// any "PriceLabel" is found under the parent.
			if (Global.GetChild(parent, name.Substring(name.LastIndexOf('/') + 1)) != null)
				continue;
			GameObject widget = Path(parent, name);
			// The rules are tested in order, and the first match wins. "RuneBlackProgressBar"
			// becomes a slider even though it contains neither "Button" nor "Sprite".
			// "GameDungeonButtonA" becomes a button through its prefix. "EnchantTutorial" becomes
			// a hand sprite. "KakaoImage" becomes a texture. "TopLeftBorder" and "bottomLeft"
			// become sprites. Anything else, such as "EmptyObject", becomes a label. Intermediate
			// path segments get no component.
			if (name.EndsWith("ProgressBar"))
				widget.AddComponent<UISlider>();
			else if (name.EndsWith("Button") || name.StartsWith("GameDungeonButton"))
				widget.AddComponent<UIButton>();
			else if (name.Contains("Tutorial"))
				widget.AddComponent<UISprite>().spriteName = "Hand";
			else if (name.Contains("Image") || name.Contains("Texture"))
				widget.AddComponent<UITexture>();
			else if (name.Contains("Sprite") || name.Contains("Border") || name.StartsWith("bottom") || name == "BackGround")
				widget.AddComponent<UISprite>();
			else
				widget.AddComponent<UILabel>();
		}
	}

	/// <summary>
	/// The task panel's activity view (three milestones with three reward slots each, and their
	/// state marks) and its reward pop-up (three reward slots).
	/// </summary>
	static void TaskViews(GameObject taskPanel) {
		UTaskHuoyueLingqu view = Child(taskPanel, "ActivityView").AddComponent<UTaskHuoyueLingqu>();
		view.huoyuedu = Slots<UILabel>(view.gameObject, "Need", 3);
		view.lingquok = Objects(view.gameObject, "CanTake", 3);
		view.lingqunotok = Objects(view.gameObject, "NotYet", 3);
		view.lingquguole = Objects(view.gameObject, "Taken", 3);
		foreach (GameObject[] marks in new[] { view.lingquok, view.lingqunotok, view.lingquguole }) {
			foreach (GameObject mark in marks)
				mark.AddComponent<UISprite>().spriteName = mark.name.Substring(0, mark.name.Length - 1);
		}
		// There are nine reward slots: three milestones times three slots, named Reward0 to
		// Reward8.
		view.numlabel = new UILabel[9];
		view.spriteicon = new UISprite[9];
		for (int i = 0; i < 9; i++) {
			GameObject slot = Child(view.gameObject, "Reward" + i);
			view.numlabel[i] = Child(slot, "Count").AddComponent<UILabel>();
			view.spriteicon[i] = Child(slot, "Icon").AddComponent<UISprite>();
		}

		GameObject popup = Child(taskPanel, "RewardPopup");
		// The popup is inactive from the start, so its script stays asleep until the popup is
		// shown.
		popup.SetActive(false);
		UTaskLingquOK rewards = popup.AddComponent<UTaskLingquOK>();
		rewards.titilebg = Child(popup, "Title");
		rewards.itemobj = new GameObject[3];
		rewards.icon = new UISprite[3];
		rewards.num = new UILabel[3];
		for (int i = 0; i < 3; i++) {
			rewards.itemobj[i] = Child(popup, "Reward" + i);
			rewards.icon[i] = Child(rewards.itemobj[i], "Icon").AddComponent<UISprite>();
			rewards.num[i] = Child(rewards.itemobj[i], "Count").AddComponent<UILabel>();
		}
	}

	/// <summary>
	/// The symbol tab's equip slots (a click chooses one), the character panel's symbol icons, the
	/// weapon recall's type buttons and result slots, and the marks of the molder's result.
	/// </summary>
	static void WeaponAndSymbolSlots(Dictionary<string, GameObject> panels) {
		// The scene is inactive here, so the search must include inactive objects.
		USymbolEquip equip = panels["CharacterListPanel"].GetComponentInChildren<USymbolEquip>(true);
		// The equip slots are 1-based (SymbolSlot1 to SymbolSlot3). A click sends OnSelectSlot to
		// the equip script's object.
		for (int i = 1; i <= 3; i++) {
			GameObject slot = Child(equip.gameObject, "SymbolSlot" + i);
			AddWidgets(slot, "SymbolSprite SymbolNameLabel EmptyObject");
			Message(slot, equip.gameObject, "OnSelectSlot");
			equip.SlotList.Add(slot);
		}
		UCharacterState state = panels["CharacterStatePanel"].GetComponent<UCharacterState>();
		state.SymbolSprites.AddRange(Slots<UISprite>(state.gameObject, "SymbolIcon", 3));
		UWeaponRecallTypeSelect types = panels["WeaponRecallTypeSelectDlg"].GetComponent<UWeaponRecallTypeSelect>();
		types.TypeButtons = Objects(types.gameObject, "TypeButton", 3);
		foreach (GameObject button in types.TypeButtons) {
			AddWidgets(button, "TypeNameLabel CountLabel");
			Message(button, types.gameObject, "OnSelectType");
		}
		UWeaponRecallResultDlg recall = panels["WeaponRecallResultDlg"].GetComponent<UWeaponRecallResultDlg>();
		foreach (GameObject slot in Objects(recall.gameObject, "ResultSlot", 4)) {
			AddWidgets(slot, "WeaponSprite WeaponNameLabel");
			recall.ResultSlotList.Add(slot);
		}
		USymbolMolderResultDlg molder = panels["SymbolMolderResultDlg"].GetComponent<USymbolMolderResultDlg>();
		foreach (GameObject mark in new[] { molder.SuccessObject, molder.FailObject, molder.TicketObject })
			mark.AddComponent<UISprite>().spriteName = mark.name;
	}

	/// <summary>A click on button sends target that method with the button.</summary>
	static void Message(GameObject button, GameObject target, string method) {
		UIButtonMessage message = button.AddComponent<UIButtonMessage>();
		message.target = target;
		message.functionName = method;
	}

	static GameObject[] Objects(GameObject parent, string name, int count) {
		GameObject[] objects = new GameObject[count];
		// Indices start at 0, so Objects(pack, "Pack", 3) makes Pack0, Pack1 and Pack2.
		for (int i = 0; i < count; i++)
			objects[i] = Child(parent, name + i);
		return objects;
	}

	static T[] Slots<T>(GameObject parent, string name, int count) where T : Component {
		return Array.ConvertAll(Objects(parent, name, count), o => o.AddComponent<T>());
	}

	/// <summary>A stage button of a map: its number and its cleared, open and locked marks.</summary>
	static GameObject StageItem(GameObject map, int index, Type script) {
		GameObject item = Child(map, "StageItem" + index);
		foreach (string mark in new[] { "ClearObject", "OpenObject", "LockObject" })
			Child(item, mark).AddComponent<UISprite>().spriteName = "Stage_" + mark.Replace("Object", "");
		item.AddComponent(script);
		return item;
	}

	/// <summary>The feature-lock pop-up: a button for each feature that opens with the story.</summary>
	static GameObject FeatureButtons(GameObject root, string name) {
		GameObject popup = Child(root, name);
		foreach (string button in new[] { "WeaponButton", "PetButton", "SymbolButton", "DayofweekDungeonButton", "wujin" })
			Child(popup, button);
		// The popup starts hidden.
		popup.SetActive(false);
		return popup;
	}

	static GameObject Child(GameObject parent, string name) {
		// This always makes a new object, even when one of that name exists; use Path to reuse an
		// existing one.
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}

	/// <summary>The object at a path of names under root, made where missing.</summary>
	static GameObject Path(GameObject root, string path) {
		GameObject current = root;
		// The path is walked one name at a time, because Find with a plain name looks only at
		// direct children. A missing level is created, so "a/b" makes both when neither exists.
		foreach (string name in path.Split('/')) {
			Transform found = current.transform.Find(name);
			current = found != null ? found.gameObject : Child(current, name);
		}
		return current;
	}
}
