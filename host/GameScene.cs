// The game stage's scene as the engine would load it: the camera with its marks, the map of the
// stage's doors and roads, the UI root with the minimap, the boss gauges, the player's HP, gold and
// score, the special gauge and the controls, the banners, the friend's call, the relay pick, the
// pools, the sound manager, the wave and room managers and SceneGame, which starts the stage and
// holds the result, rank, card draw and box game panels; plus the placeholder prefabs the stage
// loads (an enemy is a blank object carrying its actor script, a pickup one carrying
// UGoldGetEffect, the friend's helper one carrying PlayerAI).
using PathologicalGames;
using UnityEngine;

public static class GameScene {
	/// <summary>Creates the stage scene of Global.PlayerInfo.CurrentStageID; SceneGame starts it on the next frame.</summary>
	public static SceneGame Build() {
		DBC_Attribute_Stage stage = DBC_Attribute_Stage.GetById(Global.PlayerInfo.CurrentStageID);
		RegisterPrefabs();

		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<MoveCamera>();
		Child(camera, "PlayerStartPosition").transform.position = new Vector3(-3, 0, 0);
		Child(camera, "PlayerEndPostion").transform.position = new Vector3(3, 0, 0);
		Child(camera, "Clock_Position");
		Child(camera, "Effect_Position");

		GameObject map = new GameObject("Map");
		map.AddComponent<MapInfo>();
		for (int i = 1; i <= stage.Door_Count; i++) {
			GameObject door = Child(map, string.Format("Door{0:00}", i));
			door.transform.position = new Vector3(5 * (i - 1), 0, 5);
			GameObject room = Child(door, "Room");
			room.AddComponent<Animator>();
			room.AddComponent<RoomActor>();
			Child(room, "SpawnPosition1");
			Child(map, "Road" + i).transform.position = new Vector3(5 * (i - 1), 0, 0);
		}

		GameObject ui = new GameObject("UIGameRoot");
		GameObject minimap = Child(ui, "MiniMap");
		UMiniMap minimapScript = minimap.AddComponent<UMiniMap>();
		foreach (string mark in new[] { "Indicate", "Start", "CrossRoad" })
			Child(minimap, mark);
		for (int rooms = 3; rooms <= stage.Door_Count; rooms++) {
			GameObject variant = Child(minimap, "Map" + rooms);
			for (int i = 1; i <= rooms; i++) {
				GameObject door = Child(variant, "Door" + i);
				door.transform.position = new Vector3(i, 0, 0);
				door.AddComponent<UMinimapDoor>().DoorIndex = i;
			}
			minimapScript.MiniMaps.Add(variant);
		}
		foreach (string name in new[] { "BossUI", "FirstBossUI", "SecondBossUI" })
			BossGauge(Child(ui, name));
		GameObject clear = Child(ui, "Clear");
		clear.AddComponent<UGameClear>();
		Child(clear, "Count").AddComponent<UILabel>();
		Child(ui, "Rune").AddComponent<UISprite>().spriteName = "ShopBox1";
		Point(ui);
		Controls(ui);
		Relay(ui);
		CallFriend(ui);

		GameObject pool = new GameObject("GamePool");
		pool.AddComponent<SpawnPool>();
		pool.AddComponent<GamePoolManager>();
		GameObject sound = new GameObject("GameSoundManager");
		sound.SetActive(false);
		sound.AddComponent<GameSoundManager>().EditorPoolName = "GameSound";
		sound.SetActive(true);
		GameObject wave = new GameObject("Wave");
		wave.AddComponent<GameWaveManager>();
		wave.AddComponent<RoomManager>();

		GameObject sceneObject = new GameObject("SceneGame");
		sceneObject.AddComponent<GameStageManager>();
		SceneGame scene = sceneObject.AddComponent<SceneGame>();
		scene.Map = map;
		scene.Result_Panel = Child(sceneObject, "Result");
		Child(scene.Result_Panel, "Clear");
		Child(scene.Result_Panel, "Fail");
		foreach (string label in new[] { "ResultScore", "ResultGold", "ResultRank" })
			Child(scene.Result_Panel, label).AddComponent<UILabel>();
		for (int i = 1; i <= 3; i++)
			Sprite(Child(scene.Result_Panel, "Star" + i), "Result_Star");
		Button(Child(scene.Result_Panel, "OkButton"), scene, "OnResultOk");
		scene.Result_Panel.SetActive(false);
		scene.RankSelf_Panel = RankSelfPanel(Child(sceneObject, "RankSelf"));
		scene.Summon_Panel = SummonPanel(Child(ui, "Summon"));
		scene.Gamble_Panel = GamblePanel(Child(ui, "Gamble"));
		scene.Intrusion_Message = Sprite(Child(ui, "IntrusionMessage"), "Boss_Intrusion");
		scene.Danger_Message = Sprite(Child(ui, "DangerMessage"), "Danger_Alarm");
		scene.Daily_Event = DailyEvent(Child(ui, "DailyEvent"));
		return scene;
	}

	/// <summary>
	/// Today's event banner: its icon, mark and text, hidden until shown; it fades in over the
	/// countdown's 3 s, and the fade's end clears it.
	/// </summary>
	static UDailyEvent DailyEvent(GameObject banner) {
		UDailyEvent daily = banner.AddComponent<UDailyEvent>();
		daily.ItemSprite = Child(banner, "Item").AddComponent<UISprite>();
		daily.MarkSprite = Sprite(Child(banner, "Mark"), "Event_Mark").GetComponent<UISprite>();
		daily.MentLabel = Child(banner, "Ment").AddComponent<UILabel>();
		daily.ItemSprite.enabled = daily.MarkSprite.enabled = false;
		banner.AddComponent<UIPanel>();
		TweenAlpha fade = banner.AddComponent<TweenAlpha>();
		fade.from = 0f;
		fade.duration = 3f;
		fade.enabled = false;
		fade.onFinished.Add(new EventDelegate(daily, "OnEndShow"));
		return daily;
	}

	/// <summary>
	/// The rank panel: the player's result row and a friend's (name, order, score, photo), each
	/// sliding and turning in, the up and down marks, and its OK button.
	/// </summary>
	static GameObject RankSelfPanel(GameObject panel) {
		URankSelfPanel rank = panel.AddComponent<URankSelfPanel>();
		rank.obMy = Child(panel, "My");
		rank.obOther = Child(panel, "Other");
		foreach (GameObject row in new[] { rank.obMy, rank.obOther }) {
			foreach (string label in new[] { "Name", "Order", "Score" })
				Child(row, label).AddComponent<UILabel>();
			Child(row, "Photo").AddComponent<UITexture>();
			row.AddComponent<UResulKakaoSet>();
			row.AddComponent<TweenPosition>().enabled = false;
			row.AddComponent<TweenRotation>().enabled = false;
		}
		rank.obUp = Sprite(Child(panel, "Up"), "Rank_Up");
		rank.obDown = Sprite(Child(panel, "Down"), "Rank_Down");
		Button(Child(panel, "OkButton"), rank, "onBtnOk");
		panel.SetActive(false);
		return panel;
	}

	/// <summary>
	/// The box game: its message, key count and event lines, three boxes (closed, open and the item
	/// in it: sprite, grade, name and kind), the pick-again and confirm buttons.
	/// </summary>
	static GameObject GamblePanel(GameObject panel) {
		UGamebleMng game = panel.AddComponent<UGamebleMng>();
		game.Ment_Obj = Child(panel, "Ment");
		game.Key_Count_Obj = Child(panel, "KeyCount");
		game.Event_Obj = Child(panel, "Event");
		foreach (GameObject line in new[] { game.Ment_Obj, game.Key_Count_Obj, game.Event_Obj })
			Child(line, "Label").AddComponent<UILabel>();
		game.ReSummon_Btn = Button(Child(panel, "ReSummon_Btn"), game, "OnReSummonClick");
		Child(game.ReSummon_Btn, "SummonLabel").AddComponent<UILabel>();
		game.Cofirm_Btn = Button(Child(panel, "Cofirm_Btn"), game, "OnConfimClick");
		Child(game.Cofirm_Btn, "Label").AddComponent<UILabel>();
		for (int i = 1; i <= 3; i++) {
			GameObject boxObject = Child(panel, "Box" + i);
			boxObject.transform.localPosition = new Vector3(250 * (i - 2), 0, 0);
			boxObject.AddComponent<BoxCollider>();
			boxObject.AddComponent<TweenPosition>().enabled = false;
			UIButtonMessage click = boxObject.AddComponent<UIButtonMessage>();
			click.target = panel;
			click.functionName = "OnBoxClick";
			UGamebleBox box = boxObject.AddComponent<UGamebleBox>();
			box.Close_Obj = Sprite(Child(boxObject, "Close"), "Box_Close");
			box.Open_Obj = Sprite(Child(boxObject, "Open"), "Box_Open");
			box.OpenItem_Obj = Child(boxObject, "OpenItem");
			UGamebleItem item = Child(box.OpenItem_Obj, "Item").AddComponent<UGamebleItem>();
			item.ItemSpriteObj = Child(item.gameObject, "ItemSprite");
			item.ItemGradeObj = Child(item.gameObject, "ItemGrade");
			item.ItemSpriteObj.AddComponent<UISprite>();
			item.ItemGradeObj.AddComponent<UISprite>();
			item.ItemNameObj = Child(item.gameObject, "ItemName");
			item.ItemLabelObj = Child(item.gameObject, "ItemLabel");
			item.ItemNameObj.AddComponent<UILabel>();
			item.ItemLabelObj.AddComponent<UILabel>();
			box.GamebleItem = item;
			game.GamebleBox_List.Add(box);
		}
		panel.SetActive(false);
		return panel;
	}

	/// <summary>
	/// The relay pick of a party stage (hidden until shown): its texts, the grid its character cells
	/// go in (the cell: the character, the current mark and the select button) and the relay button.
	/// </summary>
	static void Relay(GameObject ui) {
		GameObject dialog = Child(ui, "CharacterSelect");
		dialog.SetActive(false);
		foreach (string label in new[] { "CharacterSelectTitleLabel", "CharacterSelectDescLabel" })
			Child(dialog, label).AddComponent<UILabel>();
		UCharacterSelect select = dialog.AddComponent<UCharacterSelect>();
		select.CharacterSelectGrid = Child(dialog, "Grid");
		select.CharacterSelectGrid.AddComponent<UIGrid>();
		GameObject cell = new GameObject("CharacterSelectItem");
		cell.SetActive(false);
		UCharacterSelectItem item = cell.AddComponent<UCharacterSelectItem>();
		Child(cell, "CharSprite").AddComponent<UISprite>();
		item.CurrentCharacterObject = Child(cell, "Current");
		Child(item.CurrentCharacterObject, "CurrentButtonLabel").AddComponent<UILabel>();
		item.SelectButtonObject = Button(Child(cell, "SelectButton"), item, "OnSelectClick");
		item.SelectButtonObject.AddComponent<BoxCollider>();
		Child(item.SelectButtonObject, "SelectButtonLabel").AddComponent<UILabel>();
		select.CharacterSelectItem = cell;
		GameObject relay = Button(Child(dialog, "RelayButton"), select, "OnClickRelay");
		Child(relay, "RelayBtnLabel").AddComponent<UILabel>();
		dialog.SetActive(true);
		dialog.SetActive(false);
	}

	/// <summary>The friend's call: its button, hidden until a friend's helper is offered.</summary>
	static void CallFriend(GameObject ui) {
		GameObject call = Child(ui, "CallFriend");
		call.SetActive(false);
		call.AddComponent<BoxCollider>();
		call.AddComponent<UIButton>();
		call.AddComponent<UCallFriend>().BackSprite = Sprite(Child(call, "Back"), "Btn_CallFriend").GetComponent<UISprite>();
		call.SetActive(true);
	}

	/// <summary>A button whose click calls that method of the script.</summary>
	static GameObject Button(GameObject go, MonoBehaviour script, string method) {
		go.AddComponent<UIButton>().onClick.Add(new EventDelegate(script, method));
		return go;
	}

	/// <summary>
	/// The player's HP (hearts and the character point's gauge), portrait, gold and score, and the
	/// special gauge's five points.
	/// </summary>
	static void Point(GameObject ui) {
		GameObject hearts = Child(ui, "Hearts");
		hearts.AddComponent<UHeart>();
		for (int i = 1; i <= 3; i++)
			Gauge(Child(hearts, "Heart" + i));
		GameObject point = Child(ui, "CharacterPoint");
		UCharacterPoint points = point.AddComponent<UCharacterPoint>();
		for (int i = 0; i < Global.PARTY_PLAYER_MAX; i++)
			points.Portrait_List[i] = Child(point, i == 0 ? "Portrait" : "Portrait" + i);
		foreach (GameObject portrait in points.Portrait_List)
			portrait.AddComponent<UISprite>();
		Gauge(Child(point, "HP"));
		foreach (string name in new[] { "Gold", "Score" }) {
			GameObject label = Child(point, name);
			label.AddComponent<UILabel>();
			label.AddComponent<UTextDirect>();
		}
		GameObject gauge = Child(ui, "SpecialGauge");
		gauge.SetActive(false);
		USpecialGauge special = gauge.AddComponent<USpecialGauge>();
		for (int i = 1; i <= 5; i++)
			special.Points.Add(Sprite(Child(gauge, "Point" + i), "Special_Point"));
		special.Full_Effect = Sprite(Child(gauge, "Full"), "Special_Full");
		gauge.SetActive(true);
	}

	/// <summary>
	/// The stage's controls: the GUI camera, the two move buttons, the joystick, the reload gauge,
	/// the monk button, and the countdown, the continue and pause dialogs (hidden until shown).
	/// </summary>
	static void Controls(GameObject ui) {
		GameObject camera = Child(ui, "Camera");
		camera.layer = LayerMask.NameToLayer("GUI");
		camera.AddComponent<Camera>().cullingMask = 1 << camera.layer;
		foreach (bool left in new[] { true, false }) {
			GameObject button = Child(ui, left ? "MoveLeft" : "MoveRight");
			button.AddComponent<UMoveButton>().bLeft = left;
			Child(button, "Sprite").AddComponent<UISprite>().spriteName = left ? "Btn_Left" : "Btn_Right";
		}
		GameObject joystick = Child(ui, "Joystick");
		joystick.AddComponent<EasyJoystick>();
		joystick.AddComponent<UJoystick>();
		Sprite(Child(ui, "Reload"), "Gauge_Reload").AddComponent<UReload>();
		Child(ui, "Monk").AddComponent<UMonkButton>();
		GameObject count = Child(ui, "Countdown");
		count.AddComponent<UILabel>();
		count.AddComponent<UCountUI>();
		count.SetActive(false);
		Sprite(Child(ui, "Continue"), "Popup_Continue").AddComponent<UContinue>().gameObject.SetActive(false);
		Sprite(Child(ui, "Pause"), "Popup_Pause").AddComponent<UPauseDlg>().gameObject.SetActive(false);
	}

	/// <summary>The post-stage card draw: three cards (face and back), the re-draw and confirm buttons.</summary>
	static GameObject SummonPanel(GameObject panel) {
		UCardSummonMng summon = panel.AddComponent<UCardSummonMng>();
		summon.Cards = new System.Collections.Generic.List<USummonCard>();
		for (int i = 1; i <= 3; i++) {
			GameObject cardObject = Child(panel, "Card" + i);
			cardObject.AddComponent<BoxCollider>();
			USummonCard card = cardObject.AddComponent<USummonCard>();
			card.FrontObject = Child(cardObject, "Front");
			card.BackObject = Sprite(Child(cardObject, "Back"), "Card_Back");
			card.ItemSprite = Child(card.FrontObject, "Item").AddComponent<UISprite>();
			card.ItemLabel = Child(card.FrontObject, "Name").AddComponent<UILabel>();
			summon.Cards.Add(card);
		}
		summon.ReSummon_Btn = Button(Child(panel, "ReSummon_Btn"), summon, "OnReSummonClick");
		summon.Cofirm_Btn = Button(Child(panel, "Cofirm_Btn"), summon, "OnConfimClick");
		panel.SetActive(false);
		return panel;
	}

	/// <summary>The enemies and bosses of the design rows, the player, pets, minimap marker, item pool and sounds.</summary>
	static void RegisterPrefabs() {
		foreach (DBC_Attribute_NPCAbility npc in DBC_Attribute_NPCAbility.Select())
			Prefab("Prefabs/Ghost/" + npc.prefab_Name).AddComponent<GameActor>();
		foreach (DBC_Attribute_Boss boss in DBC_Attribute_Boss.Select()) {
			GameObject prefab = Prefab("Prefabs/Ghost/" + boss.prefab_Name);
			Child(prefab, "GaugePos");
			prefab.AddComponent<BossActor>();
		}
		GameObject marker = Asset("UI/MiniMap/MiniMapActor");
		marker.AddComponent<UISprite>();
		marker.AddComponent<UISpriteAnimation>();
		marker.AddComponent<UMiniMapActor>();

		SpawnPool items = Asset("Pool/GameItemPool").AddComponent<SpawnPool>();
		GameObject gauge = Asset("BossGauge");
		BossGauge(gauge);
		items._perPrefabPoolOptions.Add(new PrefabPool(gauge.transform));
		Asset("Particles/IngameItem").AddComponent<UGoldGetEffect>();
		Sprite(Asset("Prefabs/Player/AI_Player"), "Friend_Helper").AddComponent<PlayerAI>();

		SpawnPool sounds = Asset("Pool/GameSound").AddComponent<SpawnPool>();
		foreach (string name in new[] { "Rage_Alarm", "Player_Handicap_Firepillar", "BGM_Game", "BGM_Game_Fury", "UI_BoxOpen" }) {
			GameObject clip = Asset("Sounds/" + name);
			clip.AddComponent<AudioSource>().clip = AudioClip.Create(name, 44100, 1, 44100, false, false);
			sounds._perPrefabPoolOptions.Add(new PrefabPool(clip.transform));
		}
	}

	/// <summary>A boss gauge: the boss's portrait and its three HP segments.</summary>
	static void BossGauge(GameObject gauge) {
		gauge.AddComponent<UBossUI>();
		Child(gauge, "Portait").AddComponent<UISprite>();
		for (int i = 1; i <= 3; i++)
			Gauge(Child(gauge, "HP_" + i));
	}

	/// <summary>A slider with its easing, as the HP gauges have.</summary>
	static void Gauge(GameObject gauge) {
		gauge.AddComponent<UISlider>();
		gauge.AddComponent<UGaugeDirect>();
	}

	static GameObject Sprite(GameObject go, string name) {
		go.AddComponent<UISprite>().spriteName = name;
		return go;
	}

	/// <summary>An animated placeholder prefab registered under path.</summary>
	static GameObject Prefab(string path) {
		GameObject prefab = Asset(path);
		prefab.AddComponent<Animator>();
		return prefab;
	}

	static GameObject Asset(string path) {
		GameObject asset = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
		EngineLoop.RegisterResource(path, asset);
		return asset;
	}

	static GameObject Child(GameObject parent, string name) {
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}
}
