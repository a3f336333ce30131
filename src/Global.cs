using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using SQLite;
using DesignTable.Loader;
using UnityEngine;
using Protocol;

/// <summary>
/// The game's shared state and helpers, as the scripts call them.
/// </summary>
public static class Global {
	/// <summary>
	/// Setting that names another rows file for the design database; unset, the rows in data/ are read.
	/// </summary>
	public const string DesignRowsSetting = "DESIGN_TABLE_ROWS";
	private static string loadedDesignRows = null;

	/// <summary>The player's data, filled by the log-in reply and kept up to date by later replies.</summary>
	public static PlayerInfo PlayerInfo = new PlayerInfo();

	/// <summary>
	/// Builds the design database: a table for each [Table] class, then the rows file's inserts.
	/// Loading the same rows again does nothing.
	/// </summary>
	public static void InitLocalDesignTable() {
		string rows = Environment.GetEnvironmentVariable(DesignRowsSetting);
		if (string.IsNullOrEmpty(rows))
			rows = Path.Combine(AppContext.BaseDirectory, "data", "design.sql");
		if (rows == loadedDesignRows)
			return;

		SQLiteConnection db = new SQLiteConnection(":memory:");
		foreach (Type type in typeof(Global).Assembly.GetTypes()) {
			if (type.GetCustomAttribute<TableAttribute>() != null)
				db.CreateTable(type);
		}
		string error;
		SQLitePCL.raw.sqlite3_exec(db.Handle, File.ReadAllText(rows), out error);
		if (error != null)
			throw SQLiteException.New(SQLite3.Result.Error, error);

		if (DesignTableLoader.Instance.Connection != null)
			DesignTableLoader.Instance.Connection.Close();
		DesignTableLoader.Instance.Connection = db;
		loadedDesignRows = rows;
	}

	// Start-up settings from the log-in reply.
	public static int HeartSendDelay;
	public static bool CouponEnable;
	public static bool GiftEnable;
	public static bool HeartEnable;
	public static Type_DailyEvent DailyEvent;
	public static bool IsDoneDailyEvent;
	public static DateTime ThankgivigEndTime;
	public static int ThankgivingEvent_Item_Count;

	// Lobby flags: which mode, stage and tab the lobby opens with, and the sound settings.
	public static int openMode;
	public static bool openStage;
	public static int openBianqian;
	public static bool isfirstopeneventstore;
	public static bool isMoreGame;
	public static bool BGM = true;
	public static bool EFFECT_SOUND = true;

	public static List<RewardItem> FinishRewards = new List<RewardItem>();
	public static List<RewardData> EventRewards = new List<RewardData>();
	public static List<RankRewardInfo> rewardInfoList = new List<RankRewardInfo>();

	// The sign-in calendar: its days, the streak bonuses, the days signed in a row and today's day.
	public static List<DayRewards> dayRewards = new List<DayRewards>();
	public static List<ConRewards> conRewards = new List<ConRewards>();
	public static int signCount;
	public static int day;

	public static GameResult Result = new GameResult();
	public static GameReward Reward = new GameReward();

	/// <summary>Characters a party (special) stage can use one after another.</summary>
	public const int PARTY_PLAYER_MAX = 3;

	/// <summary>The stage's player: the selected character, pet, weapon and store items, its HP and actor.</summary>
	public static GameAttributeInfo AttributeInfo = new GameAttributeInfo();

	/// <summary>The items of the last stage summon (keys spent after a clear).</summary>
	public static List<GameStageSummonItem> SummonItems = new List<GameStageSummonItem>();

	/// <summary>Takes the start-up settings of the log-in reply.</summary>
	public static void SetInit(RES_Init init) {
		HeartSendDelay = init.HeartSendDelay;
		CouponEnable = init.CouponEnable;
		GiftEnable = init.GiftEnable;
		HeartEnable = init.HeartEnable;
		DailyEvent = init.DailyEvent;
		IsDoneDailyEvent = init.IsDoneDailyEvent;
		ThankgivigEndTime = DateTime.Now.AddSeconds(init.ThanksGivingLeftTime);
		ThankgivingEvent_Item_Count = init.ThanksGivingTotalCount;
	}

	/// <summary>The screen's UI scale; the stand-in's screen needs none.</summary>
	public static void InitResolution() {
		Debug.Log("Resolution " + Screen.width + "x" + Screen.height);
	}

	public static void SetUIActive(GameObject go, bool active) {
		if (go != null)
			NGUITools.SetActive(go, active);
	}

	public static void UISetLabelText(UILabel label, string text) {
		if (label != null)
			label.text = text;
	}

	public static void UISetSprite(UISprite sprite, string spriteName) {
		if (sprite != null)
			sprite.spriteName = spriteName;
	}

	public static void UISetProgress(UISlider slider, float value) {
		if (slider != null)
			slider.value = value;
	}

	/// <summary>The descendant of parent with that name, inactive ones too; null when there is none.</summary>
	public static GameObject GetChild(GameObject parent, string name) {
		if (parent == null)
			return null;
		foreach (Transform child in parent.transform) {
			if (child.name == name)
				return child.gameObject;
			GameObject found = GetChild(child.gameObject, name);
			if (found != null)
				return found;
		}
		return null;
	}

	/// <summary>The list index of the drawn cell that holds this button (or is it); -1 when none does.</summary>
	public static int GetCellIndex(UCharacterListSelectListBox listBox, GameObject button) {
		return GetCellIndex(listBox.GetGridHelper().GetDrawContainer(), button);
	}

	public static int GetCellIndex(URubyStoreListBox listBox, GameObject button) {
		return GetCellIndex(listBox.GetGridHelper().GetDrawContainer(), button);
	}

	static int GetCellIndex(Dictionary<int, GameObject> cells, GameObject button) {
		for (Transform t = button != null ? button.transform : null; t != null; t = t.parent) {
			foreach (KeyValuePair<int, GameObject> cell in cells) {
				if (cell.Value != null && cell.Value.transform == t)
					return cell.Key;
			}
		}
		return -1;
	}

	public static GameObject FindChild(GameObject parent, string name) {
		return GetChild(parent, name);
	}

	/// <summary>The UI text with that id, from the Message_UI table; its name when the table has no row for it.</summary>
	public static string GetUITableString(Type_UIText id) {
		DBC_Message_UI row = DBC_Message_UI.GetById((int)id);
		return row != null ? row.Context : id.ToString();
	}

	public static SceneLobby GetLobbyScene() {
		GameObject go = GameObject.Find("SceneLobby");
		return go != null ? go.GetComponent<SceneLobby>() : null;
	}

	public static SceneLobbyCommon GetLobbyCommonScene() {
		GameObject go = GameObject.Find("SceneLobbyCommon");
		return go != null ? go.GetComponent<SceneLobbyCommon>() : null;
	}

	/// <summary>The stage's player actor; null outside a stage.</summary>
	public static PlayerActor PlayerActor() {
		return AttributeInfo.player;
	}

	public static SceneGame GetSceneGame() {
		GameObject go = GameObject.Find("SceneGame");
		return go != null ? go.GetComponent<SceneGame>() : null;
	}

	/// <summary>Adds to list every descendant of parent with that name, inactive ones too.</summary>
	public static void GetChilds(GameObject parent, string name, ref List<GameObject> list) {
		if (parent == null)
			return;
		foreach (Transform child in parent.transform) {
			if (child.name == name)
				list.Add(child.gameObject);
			GetChilds(child.gameObject, name, ref list);
		}
	}

	/// <summary>
	/// The height of the ground under pos, 0 when there is none. The stand-in has no colliders to
	/// cast against: the ground is the scene's object "Ground", if it holds one.
	/// </summary>
	public static float GetGround(Vector3 pos) {
		GameObject ground = GameObject.Find("Ground");
		return ground != null ? ground.transform.position.y : 0.0f;
	}

	public static NewTask GetNewTask() {
		return NewTask.Get;
	}

	public static GameObject LoadResource(string path) {
		return Resources.Load(path) as GameObject;
	}

	public static GameObject LoadResourceInstance(string path) {
		GameObject prefab = Resources.Load(path) as GameObject;
		return prefab != null ? (GameObject)UnityEngine.Object.Instantiate(prefab) : null;
	}

	public static string IntToComaString(int value) {
		return value.ToString("#,0");
	}

	/// <summary>Whether the player holds price of that currency item.</summary>
	public static bool IsBuyItem(DBC_Item currency, int price) {
		UserInfo user = PlayerInfo.UserInfoData;
		switch ((Type_Item)currency.Item_Type) {
		case Type_Item.Gold: return user.Gold >= price;
		case Type_Item.Crystal: return user.Crystal >= price;
		case Type_Item.Heart: return user.Heart >= price;
		case Type_Item.SummonKey: return user.RuneTicket >= price;
		default: return false;
		}
	}

	/// <summary>Tells the player that there is not enough of that currency.</summary>
	public static void ItemLackMessageBox(DBC_Item currency) {
		UCommonMessageBoxTypeA.Get.SendMsg(currency.Item_Name + " is not enough", UCommonMessageBoxTypeA.eMessageType.Message_OK);
	}

	/// <summary>Today's code for the day-of-week worlds (their SpawnTableType): 11 on Monday to 17 on Sunday.</summary>
	public static int GetWeekDay() {
		return 10 + ((int)DateTime.Now.DayOfWeek + 6) % 7 + 1;
	}

	public static bool IsDayWeekAct(int act) {
		DBC_Attribute_World world = DBC_Attribute_World.GetById(act);
		return world != null && world.SpawnTableType >= 11 && world.SpawnTableType <= 17;
	}

	/// <summary>How many story stages the player has cleared.</summary>
	public static int getCurStage() {
		return PlayerInfo.StageList.FindAll(s => PlayerInfo.StoryStageList.Exists(d => d.ID == s.StageID)).Count;
	}
}
