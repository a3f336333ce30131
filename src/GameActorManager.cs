using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// NPC 매니저
/// </summary>
public class GameActorManager : MonoBehaviour
{
	private UMiniMap mini_map;					///< 미니맵

	private float Stun_Time;					///< 그로기 스턴 시간

	private List<GameActor> Actor_List = new List<GameActor>();				///< 액터 리스트

	private List<GameActor> RescueActor_List = new List<GameActor>();		///< 탈출 액터 리스트
	public List<BossActor> Boss_Actors = new List<BossActor>();				///< 보스 액터 리스트

	private List<GameObject> SpawnSkipActor = new List<GameObject>();		///< 스폰 스킵중인 액터들
	public bool bFuryMode
	{
		set;
		get;
	}
	public bool bStun	///< 그로기 여부
	{
		set;
		get;
	}

	public List<GameActor> GetAllActors()
	{
		return Actor_List;
	}
	/// <summary>
	/// 스폰중 스킵 가능한 녀석 리스트에서 지워준다
	/// </summary>
	/// <param name="actor"></param>
	private void CheckSpawnSkipEnd(GameObject actor)
	{
		// Only an actor that was registered as skippable is removed. Any other actor returns
		// early, so a despawn can never clear the wave's skip flag by itself.
		if(SpawnSkipActor.Contains(actor))
			SpawnSkipActor.Remove(actor);
		else
			return;
		// The wave stays paused while any skippable actor remains. The flag is cleared only when
		// the last one leaves.
		if(SpawnSkipActor.Count <= 0)
		{
			GameStageManager.Get.WaveMng.IsSpawnSkip = false;
		}
	}
	/// <summary>
	/// 스폰중 스킵 가능한 녀석 리스트에 넣어준다
	/// </summary>
	/// <param name="actor"></param>
	private void AddSpanwSkipActor(GameObject actor)
	{
		// Every call sets the flag again, so one skippable spawn is enough to pause the wave until
		// CheckSpawnSkipEnd empties the list.
		SpawnSkipActor.Add(actor);
		GameStageManager.Get.WaveMng.IsSpawnSkip = true;
	}
	public List<GameActor> GetRescueActors()
	{
		return RescueActor_List;
	}
	/// <summary>
	/// 관리 리스트에 액터 넣어준다
	/// </summary>
	/// <param name="actor"></param>
	public void InsertActor(GameActor actor)
	{
		Actor_List.Add(actor);
	}
	void Start()
	{
	}
	void Update()
	{
		// Walks backwards so RemoveAt(i) never shifts an entry that is still to be visited.
		for (int i = Actor_List.Count - 1; i >= 0; --i)
		{
			if (Actor_List[i].IsEnd())
			{
				// 스폰중 중단이 가능한 리스트에 있다면 지워준다
				CheckSpawnSkipEnd(Actor_List[i].gameObject);

				// 스폰 카운트 체크 - 플레이 연출 액터는 카운트 X
				if(Actor_List[i].SpawnData != null)
					GameClearManager.Get.IncreaseDespawnCount();

				// 미니맵에서 지워준다.
				if (null != mini_map)
				{
					mini_map.DespawnActor(Actor_List[i]);
				}

				// 액터를 디스폰시킨다.
				Actor_List[i].DestroyActor();
				
				// The actor is destroyed first, then returned to the pool, and only then dropped
				// from the list; it is still read through Actor_List[i] until RemoveAt.
				GamePoolManager.Get.GameActorPool.Despawn(Actor_List[i].transform);

				// 리스트에서 지워준다.
				Actor_List.RemoveAt(i);
			}
		}

		// 탈출 액터 관리 -미니맵, 스폰 갯수와 상관없음
		for (int i = RescueActor_List.Count - 1; i >= 0; --i)
		{
			// Rescue actors are only pooled. They do not add to the despawn count and are not on
			// the minimap.
			if (RescueActor_List[i].IsEnd())
			{
				GamePoolManager.Get.GameActorPool.Despawn(RescueActor_List[i].transform);

				// 리스트에서 지워준다.
				RescueActor_List.RemoveAt(i);
			}
		}

		if (Boss_Actors != null)
		{
			for (int i = Boss_Actors.Count - 1; i >= 0; --i)
			{
				if (Boss_Actors[i].IsEnd)
				{
					// 일반 보스이면
					if (Boss_Actors[i].IsSpawInWave)
					{
						// Only bosses spawned from a wave entry add to the despawn count. Bosses
						// from a direct SpawnBoss call leave IsSpawInWave false.
						GameClearManager.Get.IncreaseDespawnCount();
					}
					CheckSpawnSkipEnd(Boss_Actors[i].gameObject);
					Boss_Actors[i].DestroyActor();
					GamePoolManager.Get.GameActorPool.Despawn(Boss_Actors[i].transform);
					Boss_Actors.RemoveAt(i);
				}
			}
		}

		// 그로기에 걸린 놈.
		if (bStun)
		{
			// Stun_Time is in seconds. OnStun converts from milliseconds, so OnStun(1500) gives
			// 1.5 seconds here.
			Stun_Time -= Time.deltaTime;
			if (Stun_Time <= 0)
			{
				bStun = false;
			}
		}
	}
	public void Init()
	{
		GameObject ui_root = GameObject.Find("UIGameRoot");
		// If there is no UI root, the rest of the reset is skipped too, and mini_map stays null.
		// The null checks on mini_map elsewhere depend on this.
		if (null == ui_root)
		{
			return;
		}
		mini_map = ui_root.GetComponentInChildren<UMiniMap>();
		mini_map.Init(GameStageManager.Get.WaveMng.AttributeStageInfo.Door_Count);

		Boss_Actors.Clear();
		bFuryMode = false;
		bStun = false;
		Stun_Time = 0;
		SpawnSkipActor.Clear();
	}
	public void GameOver()
	{
		// Class 7 is assumed to be a PlayerZaha. Any other type would make the cast return null.
		if(Global.PlayerActor().Attribute.Class == 7)
		{	// 자하의 버프 초기화
			PlayerZaha zaha = Global.PlayerActor() as PlayerZaha;
			zaha.RemoveAllCharm();
		}
		foreach (GameActor actor in Actor_List)
		{
			actor.DestroyActor();
			actor.GameOver();
		}
		foreach (GameActor actor in RescueActor_List)
		{
			actor.DestroyActor();
			actor.GameOver();
		}
		
		if (null != mini_map)
		{
			mini_map.GameOver();
		}
	}
	/// <summary>
	/// 액터 스폰 시킨다
	/// </summary>
	/// <param name="info"></param>
	public void SpawActor(NPCSpawnData info)
	{
		DBC_Attribute_NPCAbility Attribute = DBC_Attribute_NPCAbility.GetById(info.NPCAbility_ID);
		DBC_Attribute_NPCAI AI = DBC_Attribute_NPCAI.GetById(info.NPCAI_ID);

		NPCData npc_attribute = new NPCData(Attribute, AI, info);
		// A freshly constructed object is never null, so this check never returns.
		if (npc_attribute == null)
			return;
		// 일반 액터
		if (false == string.IsNullOrEmpty(npc_attribute.prefab_Name))
		{
			Transform obj = GamePoolManager.Get.GameActorPool.Spawn(npc_attribute.prefab_Name);
			if (null != obj)
			{
				GameActor actor = obj.GetComponent<GameActor>();
				if (null != actor)
				{
					int door_index = 0;

					// 속성 설정
					actor.SetAttributeNpc(npc_attribute);

					// The door number is copied into Open_Door_Num. GetFrontActor and
					// GetDoorActors match on it later.
					door_index = info.Door_Num;
					info.Open_Door_Num = door_index;

					actor.RoomIndex = door_index;
					actor.Stand_Type = info.Stand_Ani;
					actor.SpawnData = info;
					actor.Init();
					// The actor starts hidden, and the mesh is enabled elsewhere. Until then
					// IsRender-based lookups skip it.
					actor.SetMeshRenderEnable(false);

					actor.IsDropKey = GameStageManager.Get.WaveMng.GetDropKey(info.ID);

					// 광폭화 모드의 경우, 몹 속도 빠르게
					if(bFuryMode == true)
						actor.OnFast();
					
					RoomManager room_manager = GetComponent<RoomManager>();
					GameObject door = null;

                    // A dedicated spawn point is preferred. If there is none, the room object
                    // itself is used as the position.
                    if ((door = room_manager.GetSpawnPosition(door_index)) == null)
                    {
                        door = room_manager.GetRoomInfo(door_index);
                    }
					if (null == door)
					{
						Debug.Log("Door Error-Not Exist Door: " + door_index);
						// This spawn is dropped. It is not counted, not listed and not shown on
						// the minimap.
						GamePoolManager.Get.GameActorPool.Despawn(actor.transform);
						return;
					}
					// 문의 높이
					float ground_door = Global.GetGround(door.transform.position);
					// A ground value of exactly 0 is treated as "no ground found", so the door's
					// own height is used. A hit is lifted 0.5 units, for example ground 2.0 places
					// the actor at 2.5.
					if (0 != ground_door)
					{
						ground_door += 0.5f;
					}
					else
					{
						ground_door = door.transform.position.y;
					}
					
					// 위치, 방향 설정
					obj.transform.position = new Vector3(door.transform.position.x, ground_door, door.transform.position.z);
					// 문과 같은 방향
					obj.transform.rotation = door.transform.rotation;

					// 스폰중 스킵 가능한 녀석은 여기서 추가해준다
					if(info.SpawnPause)
					{
						AddSpanwSkipActor(actor.gameObject);
					}
					
					// Adding to the list before the minimap is the order Update relies on to
					// despawn the actor from both.
					Actor_List.Add(actor);

					SpawnMiniMapActor(actor);

					// 현지화 말풍선
					// 날씨 문자열
					actor.Weithertips = info.Weithertips;
					// 툴팁 문자열
					actor.Tips = info.Tips;
				}
			}
		}
		
		if(info.HalloweenChild != 0)
		{ // 미아 소환.  탈출 액터
			Attribute = DBC_Attribute_NPCAbility.GetById(info.HalloweenChild);
			NPCData child_attribute = new NPCData(Attribute, null, info);
			// This tests npc_attribute again, not child_attribute.
			if (npc_attribute == null)
				return;

			Transform obj = GamePoolManager.Get.GameActorPool.Spawn(child_attribute.prefab_Name);
			if (null != obj)
			{
				GameActor actor = obj.GetComponent<GameActor>();
				if (null != actor)
				{
					actor.SetAttributeNpc(child_attribute);
					actor.SetMeshRenderEnable(true);
					actor.Init();
					RescueActor_List.Add(actor);
				}
			}
		}
		// 보스 소환
		if (info.BossID != 0)
		{
			// SpawnBoss resets IsSpawInWave to false, so it must be set true after the call
			// returns for the boss to be counted.
			BossActor boss = SpawnBoss(info.BossID);
			if (null != boss)
			{
				boss.IsSpawInWave = true;
				Transform ui = GamePoolManager.Get.GameItemPool.Spawn("BossGauge");
				if (null != ui)
				{
					GameObject pos = Global.GetChild(boss.gameObject, "GaugePos");
					if (null != pos)
					{
						ui.position = pos.transform.position;
						ui.parent = pos.transform;
					}
					UBossUI script = ui.GetComponent<UBossUI>();
					if (null != script)
					{
						script.ParentBoss = boss;
						script.SetEnable(true);
						boss.Boss_UI = script;
					}
				}
				SceneGame scene = Global.GetSceneGame();
				if (null != scene)
				{
					scene.ViewIntrusionMessage(3);
				}
				if(info.SpawnPause)
				{
					AddSpanwSkipActor(boss.gameObject);
				}

				// 쏟아내는 중엔 스킵
				OnSkipActor(true, boss);
			}
		}

		// 튜토리얼
		if(info.Tutorial_Type != 0)
		{
			GameTutorialManager.Get.ChangeState((Type_Tutorial)info.Tutorial_Type, 0);
		}
	}
	/// <summary>
	/// 보스 스폰 시킨다
	/// </summary>
	/// <param name="boss_id"></param>
	/// <param name="second"></param>
	/// <returns></returns>
	public BossActor SpawnBoss(int boss_id, bool second = false)
	{
		DBC_Attribute_Boss boss_attribute = DBC_Attribute_Boss.GetById(boss_id);
		if (boss_attribute == null)
			return null;
		Transform obj = GamePoolManager.Get.GameActorPool.Spawn(boss_attribute.prefab_Name);
		if (null == obj)
			return null;
		
		BossActor boss = obj.GetComponent<BossActor>();
		if (null == boss)
		{
			GamePoolManager.Get.GameActorPool.Despawn(obj);
			return null;
		}

		boss.IsSpawInWave = false;
		boss.Attribute_Boss = boss_attribute;
		boss.IsSecondBoss = second;

		boss.Init();
		Boss_Actors.Add(boss);
		return boss;
	}
	/// <summary>
	/// 보스가 스폰 상태인지 체크
	/// </summary>
	/// <returns></returns>
	public bool IsBossSpawnState()
	{
		foreach(BossActor boss in Boss_Actors)
		{
			if (boss.GetCurrentState() == eState.SPAWN)
				return true;
		}
		return false;
	}
	/// <summary>
	/// 보스 사망체크
	/// </summary>
	/// <returns></returns>
	public bool IsAllBossDeath()
	{
		// An empty or missing boss list counts as "not all dead", so a stage without bosses never
		// reports a boss clear.
		if (Boss_Actors == null) 
			return false;
		if (Boss_Actors.Count == 0)
			return false;
		foreach (BossActor boss in Boss_Actors)
		{
			if (boss.CurrentHP > 0)
				return false;
		}
		return true;
	}
	/// <summary>
	/// 보스(보스클론)를 제외하고 몬스터 진행 스킵, 스킵시 일부 FSM 정지
	/// Animator 속성 speed를 0으로 변경하여서 애니메이션 정지
	/// </summary>
	/// <param name="skip"></param>
	/// <param name="except_boss"></param>
	public void OnSkipActor(bool skip, BossActor except_boss)
	{
		foreach(GameActor actor in Actor_List)
		{
			actor.bSkipFSM = skip;
		}
		foreach(GameActor actor in RescueActor_List)
		{
			actor.bSkipFSM = skip;
		}
		foreach(BossActor boss in Boss_Actors)
		{
			if (except_boss != boss)
			{
				boss.bSkipFSM = skip;
				if (null != boss.Anim)
				{
					// Speed 0 freezes the animation. Speed 1 restores normal speed and overwrites
					// any earlier speed change.
					if (skip)
						boss.Anim.speed = 0;
					else
						boss.Anim.speed = 1;
				}

			}
		}
		Global.PlayerActor().imortal = skip;
		// While skipping, the player's immortality time is set to 10; it is reset to 0 on release.
		if (skip) Global.PlayerActor().ImortalTime = 10;		else Global.PlayerActor().ImortalTime = 0;

		// 펫 게임 시작 전까지 멈추기
		if (null != GameStageManager.Get.Pet_Actor)
			GameStageManager.Get.Pet_Actor.SkipUpdate = skip;
	}
	/// <summary>
	/// 활성화된 액터 있나 확인한다.
	/// </summary>
	/// <returns></returns>
	public bool IsActiveActor()
	{
		if (Actor_List.Count > 0 || Boss_Actors.Count>0)
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// 현재 업데이트 중인게 마지막 인지 체크
	/// </summary>
	/// <returns></returns>
	public bool IsLastActor()			// 마지막 인가
	{
		Debug.Log("Group Count: " + Actor_List.Count);
		if (Actor_List.Count == 1)
		{
			return true;
		}

		return false;
	}
	/// <summary>
	/// 미니맵에 액터 스폰 시킨다
	/// </summary>
	/// <param name="actor"></param>
	private void SpawnMiniMapActor(GameActor actor)
	{
		// 미니맵 스폰(시작시에는 미니맵이 아직 초기화 전이다.)
		if (null != mini_map)
		{
			mini_map.SpawnActor(actor, bFuryMode);
		}
	}
	/// <summary>
	/// 미니맵에서 액터 삭제 시킨다
	/// </summary>
	/// <param name="actor"></param>
	public void DeleteMinimapActor(GameActor actor)
	{
		mini_map.DespawnActor(actor);
	}

	public bool IsOtherActor(GameActor actor)			// 다른 액터 스폰
	{
		// Room 0 means no door. Those actors are never compared.
		if (actor.RoomIndex == 0)
		{
			return false;
		}

		if (null == actor.SpawnData)
		{
			return false;
		}

		foreach (GameActor act in Actor_List)
		{
			if (actor == act)
			{
				continue;
			}
			if (0 == act.RoomIndex)
			{
				continue;
			}
			// True only when another living actor in the same room is in the KNOCK state.
			if (act.RoomIndex == actor.RoomIndex && act.CurrentHP > 0 && act.GetCurrentState() == eState.KNOCK)
			{
				return true;
			}
		}

		return false;
	}
	/// <summary>
	/// 화면 안에 있는 탈출가능 액터 얻어온다
	/// </summary>
	/// <returns></returns>
	public List<GameActor> GetRescueActorInScreen()
	{
		List<GameActor> ret_actors = new List<GameActor>();
		ret_actors.Clear();

		foreach (GameActor actor in RescueActor_List)
		{
			Vector3 near_pos = Camera.main.transform.InverseTransformPoint(actor.transform.position);
			// borderd check
			Vector3 near_check_pos = Camera.main.WorldToScreenPoint(actor.transform.position);
			// Screen bounds alone also match points behind the camera. The camera-space z > 0 test
			// removes them.
			if (0 < near_check_pos.x && Screen.width > near_check_pos.x && 0 < near_check_pos.y && Screen.height > near_check_pos.y && 0 < near_pos.z)
			{
				ret_actors.Add(actor);
			}
		}
		return ret_actors;
	}
	/// <summary>
	/// 가장 가까운 액터 얻어온다(탈출가능한 액터)
	/// </summary>
	/// <param name="pos"></param>
	/// <returns></returns>
	public GameActor GetCloseRescueActor(Vector3 pos)
	{
		// Only STAND rescue actors within 100000 units can be returned. If none qualify, the
		// result is null.
		float min_dist = 100000;
		GameActor ret_actor = null;

		foreach (GameActor actor in RescueActor_List)
		{
			if (actor.GetCurrentState() == eState.STAND)
			{
				float dist = Mathf.Abs(Vector3.Distance(actor.transform.position, pos));
				if (dist < min_dist)
				{
					ret_actor = actor;
					min_dist = dist;
				}
			}
		}
		return ret_actor;
	}
	/// <summary>
	/// 앞에있는 어액터 얻어온다
	/// </summary>
	/// <param name="door"></param>
	/// <returns></returns>
	public GameActor GetFrontActor(int door)
	{
		if (door == 0)
		{
			return null;
		}
		// An actor without SpawnData (a staged one) stands at no door.
		List<GameActor> actors = Actor_List.FindAll(d => null != d.SpawnData && d.SpawnData.Open_Door_Num == door);
		
		if (actors.Count > 0)
		{
			// This is the first match in list order, which is spawn order, not the nearest actor.
			return actors[0];
		}
		return null;
	}
	/// <summary>
	/// 가장 가까운 액터 얻어온다
	/// </summary>
	/// <param name="pos"></param>
	/// <param name="e_actor"></param>
	/// <returns></returns>
	public GameActor GetCloseActor(Vector3 pos, GameObject e_actor)
	{
		GameActor ret_actor = null;
		// Targets at a distance of 10000 or more are never picked.
		float min_dist = 10000;
		
		foreach (GameActor actor in Actor_List)
		{
			if (actor.IsEnd())
				continue;
			if (!actor.IsRender())
				continue;
			if (actor.CurrentHP <= 0)
				continue;
			if (!actor.IsTransparentAttack)
				continue;
			if (e_actor != null)
			{
				if (actor.gameObject == e_actor)
					continue;
			}

			float dist = Vector3.Distance(actor.transform.position, pos);
			if (dist < min_dist)
			{
				ret_actor = actor;
				min_dist = dist;
			}
		}
		
		return ret_actor;
	}
	/// <summary>
	/// 가장 가까운 타겟 얻어온다
	/// </summary>
	/// <param name="pos"></param>
	/// <param name="e_target"></param>
	/// <returns></returns>
	public GameObject GetCloseTargetActor(Vector3 pos, GameObject e_target)
	{
		GameActor ret_actor = null;
		float min_dist = 10000;
		
		foreach (GameActor actor in Actor_List)
		{
			if (e_target != null)
			{
				if (actor.gameObject == e_target)
					continue;
			}
			if (!actor.IsRender())
				continue;
			if (actor.CurrentHP <= 0)
				continue;

			float dist = Vector3.Distance(actor.transform.position, pos);
			if (dist < min_dist)
			{
				ret_actor = actor;
				min_dist = dist;
			}
		}

		// If no enemy is left, the nearest standing rescue actor is used as the fallback target.
		if (null == ret_actor)
		{
			// 그놈이 없다면 탈출 액터 쪽으로 타겟 고정.
			GameActor ret_rescue_actor = GetCloseRescueActor(pos);
			if(ret_rescue_actor != null)
				return ret_rescue_actor.gameObject;
			return null;
		}

		return ret_actor.gameObject;
	}
	/// <summary>
	/// 해당 문 위치의 액터 얻어온다
	/// </summary>
	/// <param name="door"></param>
	/// <returns></returns>
	public List<GameActor> GetDoorActors(int door)
	{
		if (door == 0)
		{
			return null;
		}

		List<GameActor> actors = Actor_List.FindAll(d => null != d.SpawnData && d.SpawnData.Open_Door_Num == door);
		return actors;
	}
	/// <summary>
	/// 그로기 걸림 처리
	/// </summary>
	/// <param name="time"></param>
	public void OnStun(int time)
	{
		foreach (GameActor actor in Actor_List)
		{
			actor.OnStun(time);
		}

		if(Boss_Actors != null)
		{
			foreach (BossActor actor in Boss_Actors)
			{
				actor.OnStun(time);
			}
		}
		bStun = true;
		// The time is in milliseconds. 3000 gives a 3-second global stun.
		Stun_Time = time/1000f;

		GameStageManager.Get.WaveMng.OnStun(Stun_Time);

	}
	/// <summary>
	/// 타격 범위내에 액터가 있으면 얻어온다
	/// </summary>
	/// <param name="pos"></param>
	/// <param name="radius"></param>
	/// <returns></returns>
	public List<GameObject> GetFrontActor(Vector3 pos, float radius)
	{
		List<GameObject> actors = new List<GameObject>();
		actors.Clear();

		foreach (GameActor actor in Actor_List)
		{
			// Only the x distance is compared, so this is a vertical band of width 2 × radius, not
			// a sphere.
			if (Mathf.Abs(pos.x - actor.transform.position.x) <= radius && !actor.IsEnd() && actor.IsRender() && actor.CurrentHP > 0 && actor.IsTransparentAttack)
			{
				actors.Add(actor.gameObject);
			}
		}
		foreach (BossActor boss in Boss_Actors)
		{
			if (null != boss)
			{
				if (Mathf.Abs(pos.x - boss.transform.position.x) <= radius && boss.IsRender() && boss.CurrentHP > 0 && boss.IsTransparentAttack)
				{
					actors.Add(boss.gameObject);
				}
				// Clones are checked even when the boss itself is out of range.
				List<BossActor> bossList = boss.GetBossClone();
				foreach(BossActor clone in bossList)
				{
					if (Mathf.Abs(pos.x - clone.transform.position.x) <= radius && clone.IsRender() && clone.CurrentHP > 0 && clone.IsTransparentAttack)
					{
						actors.Add(clone.gameObject);
					}
				}
			}
		}
		foreach (GameActor actor in RescueActor_List)
		{
			if (Mathf.Abs(pos.x - actor.transform.position.x) <= radius && !actor.IsEnd() && actor.IsRender() && actor.CurrentHP > 0)
			{
				actors.Add(actor.gameObject);
			}
		}

		return actors;
	}
	/// <summary>
	/// 타격 범위내에 액터가 있는지 확인하고 얻어온다
	/// </summary>
	/// <param name="pos"></param>
	/// <param name="radius"></param>
	/// <returns></returns>
	public GameObject GetFrontAirActors(Vector3 pos, float radius)
	{
		foreach (GameActor actor in RescueActor_List)
		{
			if (Mathf.Abs(pos.x - actor.transform.position.x) <= radius && !actor.IsEnd() && actor.IsRender() && actor.CurrentHP > 0)
			{
				return actor.gameObject;
			}
		}

		return null;
	}
	/// <summary>
	/// 모든 액터 데미지를 처리한다
	/// </summary>
	/// <param name="dmage"></param>
	/// <param name="bViewActor"></param>
	public void OnAllActorDamage(float dmage, bool bViewActor = true)
	{
		foreach (GameActor actor in Actor_List)
		{
			if(bViewActor == true)
			{
				if(actor.IsRender() == false)
					continue;
			}

			if (actor.CurrentHP > 0 && actor.IsEnd() == false)
			{
				actor.OnDamage(dmage, actor.transform.position, false);
			}
		}
		foreach (BossActor actor in Boss_Actors)
		{
			// Bosses ignore bViewActor and take damage even when they are not rendered.
			if (actor.CurrentHP <= 0 || actor.IsEnd)
			{
				continue;
			}
			actor.OnDamage(dmage, actor.transform.position, false);
		}

	}
	// <summary>
	// 슬로우 효과
	// </summary>
	// <param name="time"></param>
	public void OnSlow(int time)
	{
		foreach (GameActor actor in Actor_List)
		{
			// 슬로우는 걍 횟수만큼 시간으로 받아들여서 씀
			actor.OnSlow((float)time, true);
		}
		mini_map.OnSlow();
	}

		// <summary>
		// 정지 효과
		// </summary>
		// <param name="time"></param>
	public void OnStop(int time)
	{
		foreach (GameActor actor in Actor_List)
		{
			if (actor.CurrentHP > 0)
			{
				actor.OnStop(time);
			}
		}
		foreach (GameActor actor in RescueActor_List)
		{
			if (actor.CurrentHP > 0)
			{
				actor.OnStop((float)time);
			}
		}
		foreach (BossActor boss in Boss_Actors)
		{
			if (boss.CurrentHP > 0)
			{
				boss.OnStop(time);
			}
		}
	}

		// <summary>
		// 광폭화
		// </summary>
	public void OnFuryMode()
	{
		// The alarm, the message and the delayed BGM change run only on the first switch into
		// fury.
		if (bFuryMode)
		{
			return;
		}
		// The BGM change is delayed by one second, after the alarm sound.
		Invoke("FastBGM", 1);
		GameSoundManager.Get.Play("Rage_Alarm", false);
		bFuryMode = true;
		GameObject game = GameObject.Find("SceneGame");
		if (null != game)
		{
			SceneGame scene = game.GetComponent<SceneGame>();
			if (null != scene)
			{
				scene.ViewDanagerMessage(2);
			}
		}
	}

		// 광폭화 OFF
		public void OffFuryMode()
		{
			// This clears only the flag. Actors that were already sped up and the BGM are not
			// reverted.
			bFuryMode = false;
		}

		/// <summary>
		/// 게임 BGM 체인지
		/// </summary>
	void FastBGM()
	{
		GameStageManager.Get.SetFuryMode();
	}

		// 미니맵 FAST 처리
		public void OnFastMinmapActor()
		{
			mini_map.OnFast();
		}
}
