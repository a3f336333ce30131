using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The running stage (a component of the game scene): holds its wave and room managers, the
/// special stage, the pet and the BGM, takes the minimap's door taps, and ends a boss stage when
/// its last boss is down.
/// </summary>
public class GameStageManager : MonoBehaviour
{
	static GameStageManager _instance = null;
	/// <summary>The scene's stage manager; null outside the game scene.</summary>
	public static GameStageManager Get { get { return _instance; } }

	/// <summary>The scene's wave manager; its RoomManager is on the same GameObject.</summary>
	public GameWaveManager WaveMng = null;
	public RoomManager RoomMng = null;

	/// <summary>The party stage; null for the other stages.</summary>
	public GameSpecialManager SpecialMng = null;

	public PetActor Pet_Actor = null;

	public bool gameOver = false;

	public string BGM_Name = "BGM_Game";
	public string Fury_BGM_Name = "BGM_Game_Fury";

	StageData Stage_Data = null;
	GameObject BGM = null;

	// A boss of the stage's end has been seen alive since the last boss step.
	bool Boss_Seen = false;

	void Awake()
	{
		_instance = this;
		FindManagers(false);
	}

	void OnDestroy()
	{
		if (_instance == this)
			_instance = null;
	}

	/// <summary>
	/// Takes the scene's GameWaveManager and its RoomManager; with create, a scene without them
	/// gets them on this GameObject.
	/// </summary>
	void FindManagers(bool create)
	{
		if (null == WaveMng)
			WaveMng = FindObjectOfType(typeof(GameWaveManager)) as GameWaveManager;
		if (null == WaveMng && create)
			WaveMng = gameObject.AddComponent<GameWaveManager>();
		if (null == WaveMng)
			return;

		if (null == RoomMng)
			RoomMng = WaveMng.GetComponent<RoomManager>();
		if (null == RoomMng && create)
			RoomMng = WaveMng.gameObject.AddComponent<RoomManager>();
	}

	/// <summary>A new stage: a day-of-week dungeon is a party stage with a SpecialMng.</summary>
	public void InitStage(DBC_Attribute_Stage stage)
	{
		FindManagers(true);
		gameOver = false;
		Boss_Seen = false;
		Stage_Data = new StageData();
		SpecialMng = Global.IsDayWeekAct(stage.WorldID) ? new GameSpecialManager() : null;
	}

	public StageData GetStageData()
	{
		return Stage_Data;
	}

	public void PlayBGM()
	{
		if (null == BGM)
			BGM = GameSoundManager.Get.Play(BGM_Name, true);
	}

	public void StopBGM()
	{
		if (null != BGM)
		{
			GameSoundManager.Get.Despawn(BGM.transform);
			BGM = null;
		}
	}

	/// <summary>Fury (rage) mode: its own BGM.</summary>
	public void SetFuryMode()
	{
		StopBGM();
		if (false == gameOver)
			BGM = GameSoundManager.Get.Play(Fury_BGM_Name, true);
	}

	public void OffFuryMode()
	{
		StopBGM();
		if (false == gameOver)
			PlayBGM();
	}

	/// <summary>A door tapped on the minimap (UMinimapDoor): the player goes to it.</summary>
	public void OnMiniMapSelectMoveRoom(int door)
	{
		if (gameOver || null == RoomMng)
			return;

		RoomMng.MoveCameraToDoor(door);
	}

	void Update()
	{
		UpdateBossClear();
	}

	/// <summary>
	/// A boss stage (ClearCondition01 5): once its waves are gone the wave manager calls the boss
	/// (GameWaveManager.BossSpawnAlarm). When every boss of that call is down, the second boss is
	/// called, or, with none, the stage is cleared.
	/// </summary>
	void UpdateBossClear()
	{
		if (gameOver || null == WaveMng || null == WaveMng.actorMng || null == WaveMng.AttributeStageInfo)
			return;
		if (WaveMng.AttributeStageInfo.ClearCondition01 != 5)
			return;
		if (false == GameClearManager.Get.IsAllDespawned())
			return;

		// Bosses of the waves are counted with the waves, not here.
		List<BossActor> bosses = WaveMng.actorMng.Boss_Actors.FindAll(b => false == b.IsSpawInWave);
		if (bosses.Exists(b => b.CurrentHP > 0))
		{
			Boss_Seen = true;
			return;
		}
		if (false == Boss_Seen)
			return;

		Boss_Seen = false;
		if (false == WaveMng.BossSpawnAlarm())
		{
			GameClearManager.Get.StageEnd(true);
		}
	}
}
