using UnityEngine;
using System.Collections.Generic;
using PathologicalGames;

/// <summary>
/// The game stage's scene (the GameObject "SceneGame"): starts the stage of
/// Global.PlayerInfo.CurrentStageID, shows its banners, and its result at the end.
/// </summary>
public class SceneGame : MonoBehaviour
{
	/// <summary>The map root (doors, roads, fences); the scene's object "Map" when unset.</summary>
	public GameObject Map = null;

	/// <summary>Shown while the fence (store item 3) stands.</summary>
	public GameObject FenceEnable_Sprite = null;

	// Banners: a boss breaking in, and the danger (rage or boss) alarm.
	public GameObject Intrusion_Message = null;
	public GameObject Danger_Message = null;
	/// <summary>Today's event banner, shown at the start on an event day.</summary>
	public UDailyEvent Daily_Event = null;

	/// <summary>
	/// The result: children "Clear" and "Fail", UILabels "ResultScore", "ResultGold" and
	/// "ResultRank", and the stars "Star1".."Star3".
	/// </summary>
	public GameObject Result_Panel = null;

	// After a clear: the card summon and the box game, and the player's rank.
	public GameObject Summon_Panel = null;
	public GameObject Gamble_Panel = null;
	public GameObject RankSelf_Panel = null;

	/// <summary>Seconds counted down (UCountUI) before play starts.</summary>
	public float Count_Time = 3.0f;

	/// <summary>The information labels on show (UInfoLabel takes itself off when its tween ends).</summary>
	public List<GameObject> Infomation_Labels = new List<GameObject>();

	DBC_Attribute_Stage Stage = null;
	List<NPCSpawnData> Spawn_List = new List<NPCSpawnData>();

	// The result as sent to the server: its stars (the hearts of HP kept), and the player's rank
	// among the friends on the stage before and after it.
	int Stars = 0;
	int Old_Rank = 0;
	int New_Rank = 0;

	void Start()
	{
		StartStage();
	}

	/// <summary>
	/// The stage's start, each part after what it needs: the pools and sounds, the player, the
	/// rooms (camera range, needs the player), the waves (need the rooms), then the UI, BGM and
	/// countdown.
	/// </summary>
	void StartStage()
	{
		int stage_id = Global.PlayerInfo.CurrentStageID;
		Stage = DBC_Attribute_Stage.GetById(stage_id);
		if (null == Stage)
		{
			Debug.LogError("Stage Not Exist: " + stage_id);
			return;
		}

		GameObject map = (null != Map) ? Map : GameObject.Find("Map");
		GameStageManager stage_mng = GameStageManager.Get;

		SelectAttribute();
		stage_mng.InitStage(Stage);
		if (null != stage_mng.SpecialMng)
		{
			// The player's class counts among the party's used ones.
			stage_mng.SpecialMng.AddUseCharacter((Type_Class)Global.AttributeInfo.Selected_Character_Attribute.Class);
		}
		GameClearManager.Get.Init(Stage, null != stage_mng.SpecialMng);
		Global.Result.InitStage(Stage.ID);
		Global.SummonItems.Clear();

		Spawn_List = MakeSpawnList(Stage.ID);

		// 1. Pools and sounds
		GamePoolManager.Get.Init(Spawn_List, Stage);
		GameSoundManager.Get.InitSoundPool(Spawn_List, Stage);

		// 2. The player (its skills with it) and the pet
		Global.AttributeInfo.InstanceCharacter(false);
		SpawnPet(stage_mng);

		// 3. Rooms and camera range
		stage_mng.RoomMng.Init(map, Stage.Door_Count);

		// 4. Waves; the clear counts their enemies
		stage_mng.WaveMng.InitWave(Stage, Spawn_List);
		stage_mng.WaveMng.UpdateSpawnUI();

		// 5. UI, BGM, the countdown and today's event banner
		Global.AttributeInfo.UpdateHP();
		stage_mng.PlayBGM();
		StartCount();
		if (0 != Global.DailyEvent)
			Daily_Event.OnShow();
		InitPoint();
		UseStoreItems();
	}

	/// <summary>
	/// The ready-store items taken into the stage act as their rows give: an item's skill
	/// (Skill_ID) goes on the player (a potion's HP on top of the full HP), and the Friend Call item
	/// (1) offers the helper of the friend saved for the stage.
	/// </summary>
	void UseStoreItems()
	{
		GameAttributeInfo info = Global.AttributeInfo;
		PlayerSkill skill = (null != info.player) ? info.player.GetComponent<PlayerSkill>() : null;
		foreach (EquipItemAttribute item in info.EquipStoreItems)
		{
			DBC_Attribute_Skill row = DBC_Attribute_Skill.GetById(item.Attribute.Skill_ID);
			if (null == row || null == skill)
				continue;
			if (row.Skill_Factor == (int)Type_SkillFactor.Hp)
				info.MaxHP += (int)row.SkillEffect_Value;
			skill.OnSkill(row.ID, info.player.transform.position);
		}

		GameObject root = GameObject.Find("UIGameRoot");
		UCallFriend call = (null != root) ? root.GetComponentInChildren<UCallFriend>(true) : null;
		if (null == call || null == info.Help_Friend || false == info.EquipStoreItems.Exists(i => i.Attribute.ID == 1))
			return;
		call.AI_Character_ID = info.Help_Friend.CurrentChar;
		call.Frined_ID = info.Help_Friend.FriendID;
		call.Friend_Name = info.Help_Friend.szName;
		call.SetEnable(true);
	}

	/// <summary>The player's equipped character, pet and weapon.</summary>
	void SelectAttribute()
	{
		GameAttributeInfo info = Global.AttributeInfo;

		ClientCharacterData character = Global.PlayerInfo.GetCurrentCharacter();
		if (null != character && null != character.AttributeChar)
			info.Selected_Character_Attribute = character.AttributeChar;

		ClientPetData pet = Global.PlayerInfo.GetCurrentPet();
		info.Selected_Pet_Attribute = (null != pet) ? pet.AttributePet : null;

		ClientWeaponData weapon = Global.PlayerInfo.GetCurrentClientWeaponData();
		if (null != weapon)
			info.Player_Weapon = weapon.AttributeWeapon;
	}

	/// <summary>The stage's enemies, from its NPC_Spawn rows.</summary>
	List<NPCSpawnData> MakeSpawnList(int stage_id)
	{
		List<NPCSpawnData> list = new List<NPCSpawnData>();

		foreach (DBC_NPC_Spawn row in DBC_NPC_Spawn.Select(d => d.StageID == stage_id))
		{
			NPCSpawnData data = new NPCSpawnData();
			data.ID = row.ID;
			data.NPCAbility_ID = row.NPCAbility_ID;
			data.NPCAI_ID = row.NPCAI_ID;
			data.Door_Num = row.Door_Num;
			data.HalloweenChild = row.HalloweenChild;
			data.BossID = row.BossID;
			data.Tutorial_Type = row.Tutorial_Type;
			data.Stand_Ani = row.Stand_Ani;
			data.SpawnPause = row.SpawnPause;
			data.Spawn_Time = row.Spawn_Time;
			data.Approach_Time = row.Approach_Time;
			data.Weithertips = row.Weithertips;
			data.Tips = row.Tips;
			list.Add(data);
		}

		return list;
	}

	/// <summary>The selected pet, from the actor pool (GamePoolManager.Init pooled it), beside the player.</summary>
	void SpawnPet(GameStageManager stage_mng)
	{
		DBC_Attribute_Pet pet = Global.AttributeInfo.Selected_Pet_Attribute;
		SpawnPool pool = GamePoolManager.Get.GameActorPool;
		if (null == pet || null == pool || false == pool.prefabs.ContainsKey(pet.Prefab_Name))
			return;

		Transform obj = pool.Spawn(pet.Prefab_Name);
		if (null == obj)
			return;

		PetActor actor = obj.GetComponent<PetActor>();
		if (null == actor)
			actor = obj.gameObject.AddComponent<PetActor>();
		stage_mng.Pet_Actor = actor;
	}

	/// <summary>The countdown (UCountUI) holds the player until it ends (at the start and after a continue).</summary>
	public void StartCount()
	{
		GameObject root = GameObject.Find("UIGameRoot");
		if (null == root)
			return;

		UCountUI count = root.GetComponentInChildren<UCountUI>(true);
		if (null == count)
			return;

		PlayerActor player = Global.PlayerActor();
		if (null != player)
			player.MoveSkip = true;

		NGUITools.SetActive(count.gameObject, true);
		count.Init(Count_Time);
	}

	/// <summary>The portraits, gold and score of the UI.</summary>
	void InitPoint()
	{
		GameObject root = GameObject.Find("UIGameRoot");
		if (null == root)
			return;

		foreach (UCharacterPoint point in root.GetComponentsInChildren<UCharacterPoint>())
		{
			point.InitPortrait();
			point.UpdatePoint();
		}
	}

	/// <summary>
	/// The player is down: time stops and the continue dialog (UContinue) asks. In a party stage the
	/// relay pick (UCharacterSelect) brings on the next character instead, and with none left to
	/// play the stage is over.
	/// </summary>
	public void OnPlayerDie()
	{
		GameSpecialManager special = (null != GameStageManager.Get) ? GameStageManager.Get.SpecialMng : null;
		if (null == special)
		{
			ShowDialog<UContinue>();
			return;
		}

		GameObject root = GameObject.Find("UIGameRoot");
		UCharacterSelect relay = (null != root) ? root.GetComponentInChildren<UCharacterSelect>(true) : null;
		if (null == relay || special.UseCount() >= Global.PARTY_PLAYER_MAX || false == HasRelay(special))
		{
			GameClearManager.Get.StageEnd(true);
			return;
		}
		ShowDialog<UCharacterSelect>();
		relay.SetInfo();
	}

	/// <summary>Whether the player owns a character of a class the party stage has not used.</summary>
	bool HasRelay(GameSpecialManager special)
	{
		foreach (int id in Global.PlayerInfo.CharInfoData.CharDataList.Keys)
		{
			ClientCharacterData character = Global.PlayerInfo.GetClientCharacterDataID(id);
			if (null != character && false == special.IsUseCharacter((Type_Class)character.AttributeChar.Class))
				return true;
		}
		return false;
	}

	/// <summary>The pause button: time stops and the pause dialog (UPauseDlg) shows.</summary>
	public void OnPause()
	{
		ShowDialog<UPauseDlg>();
	}

	void ShowDialog<T>() where T : MonoBehaviour
	{
		GameObject root = GameObject.Find("UIGameRoot");
		T dialog = (null != root) ? root.GetComponentInChildren<T>(true) : null;
		if (null == dialog || (null != GameStageManager.Get && GameStageManager.Get.gameOver))
			return;
		NGUITools.SetActive(dialog.gameObject, true);
		Time.timeScale = 0;
	}

	/// <summary>Hides the banners and the end panels (RoomManager.Init calls it when the map is ready).</summary>
	public void InitVisible()
	{
		NGUITools.SetActive(Intrusion_Message, false);
		NGUITools.SetActive(Danger_Message, false);
		NGUITools.SetActive(Result_Panel, false);
		NGUITools.SetActive(RankSelf_Panel, false);
		OffSummon();
	}

	/// <summary>Shows the boss intrusion banner for that many seconds.</summary>
	public void ViewIntrusionMessage(int time)
	{
		NGUITools.SetActive(Intrusion_Message, true);
		CancelInvoke("HideIntrusionMessage");
		Invoke("HideIntrusionMessage", time);
	}

	void HideIntrusionMessage()
	{
		NGUITools.SetActive(Intrusion_Message, false);
	}

	/// <summary>Shows the danger banner for that many seconds.</summary>
	public void ViewDanagerMessage(float time)
	{
		NGUITools.SetActive(Danger_Message, true);
		CancelInvoke("HideDangerMessage");
		Invoke("HideDangerMessage", time);
	}

	void HideDangerMessage()
	{
		NGUITools.SetActive(Danger_Message, false);
	}

	/// <summary>The server's summon items (a key used): the box game after a party stage, else the card draw.</summary>
	public void OnSummon(List<Protocol.GameStageSummonItem> items)
	{
		Global.SummonItems = items;
		Global.Result.UseKey();
		bool party = null != GameStageManager.Get && null != GameStageManager.Get.SpecialMng;
		UGamebleMng boxes = (party && null != Gamble_Panel) ? Gamble_Panel.GetComponent<UGamebleMng>() : null;
		if (null != boxes)
		{
			NGUITools.SetActive(Gamble_Panel, true);
			boxes.Init(items);
			return;
		}
		NGUITools.SetActive(Summon_Panel, true);
		Summon_Panel.GetComponent<UCardSummonMng>().Init(items);
	}

	public void OffSummon()
	{
		NGUITools.SetActive(Summon_Panel, false);
		NGUITools.SetActive(Gamble_Panel, false);
	}

	public void HideRankSelf()
	{
		NGUITools.SetActive(RankSelf_Panel, false);
	}

	/// <summary>The stage has ended (GameClearManager): play stops, the result follows 2 s later.</summary>
	public void OnStageEnd()
	{
		if (null != GameStageManager.Get)
		{
			GameStageManager.Get.StopBGM();
			GameStageManager.Get.gameOver = true;
		}

		Invoke("ShowStageResult", 2.0f);
	}

	/// <summary>
	/// The stage's result goes to the server (its stars: one a third of the HP kept, at least one
	/// for a clear); OnStageResult goes on when it has it.
	/// </summary>
	void ShowStageResult()
	{
		GameClearManager clear = GameClearManager.Get;
		GameAttributeInfo info = Global.AttributeInfo;
		Stars = clear.bGameSuccess ? Mathf.Clamp(Mathf.CeilToInt(3.0f * info.HP / Mathf.Max(1, info.MaxHP)), 1, 3) : 0;
		Old_Rank = Rank();
		int stage_id = (null != Stage) ? Stage.ID : Global.PlayerInfo.CurrentStageID;
		GameNetSendWrapperManager.Get.SendStageResult(stage_id, clear.bGameSuccess, clear.ScoreAdd, clear.GoldAdd, Stars, Global.Result.GetRuneCount(), Global.Result.GetKeyCount());
	}

	/// <summary>The player's rank among the friends who played the stage (the ready panel's stage rank).</summary>
	int Rank()
	{
		GamePlayerListManager.Get.RefreshRankData();
		return GamePlayerListManager.Get.GetRank(Global.PlayerInfo.UserID);
	}

	/// <summary>
	/// The server has the result (its rewards wait for the lobby): a clear's best score counts in
	/// the rank; keys won open the post-stage summon first, whose confirm leads on to the result.
	/// </summary>
	public void OnStageResult()
	{
		GameClearManager clear = GameClearManager.Get;
		if (clear.bGameSuccess)
			Global.PlayerInfo.HightStageScore = Mathf.Max(Global.PlayerInfo.HightStageScore, clear.ScoreAdd);
		New_Rank = Rank();
		if (clear.bGameSuccess && Global.Result.GetKeyCount() > 0)
		{
			NetSendManager.Get.Send_StageSummon(new Protocol.REQ_StageSummon { StageID = clear.Stage_Data.ID });
			return;
		}
		if (null == GameStageManager.Get || null == GameStageManager.Get.SpecialMng)
			OnMissionResult(clear.bGameSuccess, clear.ScoreAdd, clear.GoldAdd);
		else
			OnSpecialResult(clear.ScoreAdd, clear.GoldAdd);
	}

	/// <summary>The result of a stage: kept for the lobby (Global.Result, "SaveResult") and shown.</summary>
	public void OnMissionResult(bool success, int score, int gold)
	{
		SaveResult(score, gold);
		ShowResult(success, score, gold);
	}

	/// <summary>The result of a party stage, which ends when its characters are used up: shown as a clear.</summary>
	public void OnSpecialResult(int score, int gold)
	{
		SaveResult(score, gold);
		ShowResult(true, score, gold);
	}

	void SaveResult(int score, int gold)
	{
		if (null != GameStageManager.Get)
			GameStageManager.Get.gameOver = true;

		int stage_id = (null != Stage) ? Stage.ID : Global.PlayerInfo.CurrentStageID;
		Global.Result.SaveResult(stage_id, score, gold);
	}

	void ShowResult(bool success, int score, int gold)
	{
		Debug.Log("Stage " + Global.Result.StageID + (success ? " clear" : " failed") + ": score " + score + ", gold " + gold);

		if (null == Result_Panel)
			return;

		NGUITools.SetActive(Result_Panel, true);
		NGUITools.SetActive(Global.GetChild(Result_Panel, "Clear"), success);
		NGUITools.SetActive(Global.GetChild(Result_Panel, "Fail"), !success);

		GameObject score_label = Global.GetChild(Result_Panel, "ResultScore");
		if (null != score_label)
			Global.UISetLabelText(score_label.GetComponent<UILabel>(), Global.IntToComaString(score));

		GameObject gold_label = Global.GetChild(Result_Panel, "ResultGold");
		if (null != gold_label)
			Global.UISetLabelText(gold_label.GetComponent<UILabel>(), Global.IntToComaString(gold));

		for (int i = 1; i <= 3; i++)
			NGUITools.SetActive(Global.GetChild(Result_Panel, "Star" + i), i <= Stars);
		GameObject rank_label = Global.GetChild(Result_Panel, "ResultRank");
		if (null != rank_label)
			Global.UISetLabelText(rank_label.GetComponent<UILabel>(), New_Rank.ToString());
		ShowRankSelf();
	}

	/// <summary>
	/// The rank panel over the result: the player's row and the friend's next to it (the one just
	/// passed when the rank rose, with the up and down marks, else the one just ahead).
	/// </summary>
	void ShowRankSelf()
	{
		URankSelfPanel panel = (null != RankSelf_Panel) ? RankSelf_Panel.GetComponent<URankSelfPanel>() : null;
		ClientUserScoreInfo me = GamePlayerListManager.Get.Find(Global.PlayerInfo.UserID);
		if (null == panel || null == me)
			return;
		NGUITools.SetActive(RankSelf_Panel, true);
		panel.init();
		panel.obMy.GetComponent<UResulKakaoSet>().SetKakaoData(me.friend, me.friend.Rank, me.score.HighScore);

		bool up = 0 < New_Rank && New_Rank < Old_Rank;
		ClientUserScoreInfo other = GamePlayerListManager.Get.GetUserData(up ? New_Rank + 1 : New_Rank - 1);
		NGUITools.SetActive(panel.obOther, null != other);
		if (null != other)
			panel.obOther.GetComponent<UResulKakaoSet>().SetKakaoData(other.friend.FriendID, other.friend.Rank, other.score.HighScore);
		if (up)
			panel.onShowUpDown();
	}

	/// <summary>The result's button: back to the lobby, which takes the saved result.</summary>
	public void OnResultOk()
	{
		GameFrameManager.Get.ChangeFrame(eFrame.FRAME_LOBBY, eScene.SCENE_LOAD);
	}
}
