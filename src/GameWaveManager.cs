/*
 * Drives one stage's wave: InitWave takes the stage table and the spawn list, creates a
 * GameActorManager, picks which spawned monsters carry a drop key, and starts the timed fire
 * pillars when the table asks for them. Update runs a spawn clock that pauses for features, skips,
 * stuns and boss entrances, and every half second spawns the entries whose Spawn_Time the clock
 * has passed. Once all entries are spawned and no actor is left, a boss stage sounds an alarm and
 * spawns its boss three seconds later, and any other stage ends after two seconds. EndStage and
 * GameOver stop the fire pillar cycle.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameWaveManager : MonoBehaviour
{
    /// <summary>
    /// Spawn entries of the current wave; its Count is the total spawn count, and SpawnEnd is set
    /// once SpawnCount reaches it.
    /// </summary>
    List<NPCSpawnData> Approach_List = new List<NPCSpawnData>();

    public DBC_Attribute_Stage AttributeStageInfo;
    public GameActorManager actorMng = null;
    float Wave_Start_Time;
    float ElaspaedTime = 0.0f;
    float pre_spawn_time;
    bool SpawnEnd = false;
    int SpawnCount = 0;
    float SpawnElasped_Time = 0.0f;
    bool IsStun = false;
    float Stun_Time = 0.0f;

    float elasped_fury_mode = 0.0f;
    public float cam_effect_speed = 100.0f;
    public float cam_effect_hue_min = 0;
    public float cam_effect_hue_max = 18.0f;
    public float cam_effect_value_min = -15.0f;
    public float cam_effect_value_max = 12.0f;
    bool cam_effect_hue_down = false;
    bool cam_effect_value_down = true;

    public bool IsSpawnSkip
    {
        get;
        set;
    }

    public bool IsFeature
    {
        get;
        set;
    }

    public bool IsWaveEnd
    {
        get;
        set;
    }

    public int GetTotalSpawnCount()
    {
        return Approach_List.Count;
    }

    /// <summary>
    /// IDs of spawn entries that carry a drop key; GetDropKey consumes them one at a time.
    /// </summary>
    List<int> Key_Drop_Index = new List<int>();

    int Firewall_Dmg = 0;
    float Firewall_Interval = 0.0f;
    List<Vector3> Firewall_Pos_List = new List<Vector3>();

    public void OnStun(float time)
    {
        IsStun = true;
        Stun_Time = time;
    }

    bool IsBossSpawn
    {
        get;
        set;
    }

    void Start ()
    {
        IsFeature = false;
    }

    GameObject Boss_Alarm_Sound_Obj = null;
    int Boss_Spawn_Step = 0;
    void Update()
    {
        // Runs only once every entry is spawned and the field holds no active actor; the return
        // below then skips fury, stun and spawn handling each frame from then on.
        if (SpawnEnd && actorMng != null && actorMng.IsActiveActor() == false)
        {
            //일반 스테이지에서 보스의 경우
            if (AttributeStageInfo.ClearCondition01 == 5)
            {
                //보스 출연 연출 미실행중이면 보스 출연
                if (IsBossSpawn == false)
                { 
                    // IsBossSpawn has a private setter and is reset only by InitWave, so this path
                    // raises the alarm once per wave.
                    BossSpawnAlarm();
                }
            }
            else
            {
                // The IsInvoking check keeps each frame of the two-second wait from queuing
                // another EndStage.
                if (IsInvoking("EndStage") == false) { Invoke("EndStage", 2.0f); }
            }
            
            return;
        }

        if ( null != actorMng && actorMng.bFuryMode == true )
        {
            elasped_fury_mode += Time.deltaTime;

            // Fury_Time is in milliseconds: 5000 ends fury mode after 5 seconds of accumulated
            // frame time.
            if (elasped_fury_mode >= AttributeStageInfo.Fury_Time/1000.0f)
            {
                elasped_fury_mode = 0.0f;
                actorMng.OffFuryMode();

                GameStageManager.Get.OffFuryMode();
            }
        }

        if (IsStun == true)
        {
            Stun_Time -= Time.deltaTime;

            if (Stun_Time <= 0.0f)
            {
                IsStun = false;
            }
        }

        // The spawn clock only moves while nothing pauses it, so a stun of 2 seconds delays every
        // later spawn by 2 seconds.
        if (IsFeature == false && IsSpawnSkip == false && IsStun == false && actorMng != null && actorMng.IsBossSpawnState() == false)
        {
            SpawnElasped_Time += Time.deltaTime;
        }

        //잔여 몬스터가 존재 할 경우 웨이브 지속
        if (IsWaveEnd == false)
        {
            if( null == actorMng )
            {
                return;
            }

            //spawn은 0.5초마다 체크
            if ( SpawnEnd == false )
            {
                ElaspaedTime += Time.deltaTime;
                // Spawn runs at most once each half second of frame time; entries that fall due in
                // between are caught by the window on the next run.
                if (ElaspaedTime > 0.5f)
                {
                    ElaspaedTime = 0;
                    Spawn();
                }
            }
        }
    }

    /// <summary>
    /// Stage에서 재화 or 보물 아이템을 담당하는 몬스터의 공격이 올바르게 성공했는지 알기 위해 리턴
    /// </summary>
    public bool GetDropKey(int id) {

        // A true answer consumes the ID, so asking again for the same ID returns false unless it
        // was listed more than once.
        if (Key_Drop_Index.Contains(id)) {
            
            int removePos = Key_Drop_Index.FindIndex(delegate(int d)
                                          {
                                              return d == id;
                                          });
            if(removePos != -1) {
                Key_Drop_Index.RemoveAt(removePos);
            }

            return true;
        }
        return false;
    }

    public void GameOver()
    {
        endCameEffect();
        IsWaveEnd = true;

        if(null != actorMng ) {
            actorMng.GameOver();
        }

        // The fire pillars end with the stage, a strike already warned of too.
        CancelInvoke("ReadyFirewall");
        CancelInvoke("FireFirewall");
    }

    public void InitWave( DBC_Attribute_Stage table , List<NPCSpawnData> approach_list )
    {
        IsWaveEnd = false;
        AttributeStageInfo = table;
		Approach_List = approach_list;
        // Each call adds a new GameActorManager component to this object and keeps only the latest
        // in actorMng.
        actorMng = gameObject.AddComponent<GameActorManager>();
        actorMng.Init();
        Wave_Start_Time = Time.time;
        ElaspaedTime = 0.0f;
        IsBossSpawn = false;

        Key_Drop_Index.Clear();
        if (GameStageManager.Get.SpecialMng == null) {
            // Random.Range with ints leaves out its upper bound, hence the + 1: MinLootingCount 1
            // and MaxLootingCount 3 give 1 to 3 keys, fewer if the spawn list is shorter.
            int dropCount = Random.Range(table.MinLootingCount, table.MaxLootingCount + 1);
            List<NPCSpawnData> tempList = new List<NPCSpawnData>(Approach_List);
            
            for (int i = 0; i < dropCount && tempList.Count > 0; ++i) {
                // Picking from the copy and removing the pick keeps the chosen IDs distinct.
                int dropIndex = Random.Range(0, tempList.Count);
                Key_Drop_Index.Add(tempList[dropIndex].ID);
                tempList.RemoveAt(dropIndex);
            }
        } else {
            // With a special manager at most one key is placed, and only when that manager allows
            // a key for this stage ID.
            if (GameStageManager.Get.SpecialMng.IsDropKey(table.ID) && Approach_List.Count > 0) {

                int dropIndex = Random.Range(0, Approach_List.Count);
                Key_Drop_Index.Add(Approach_List[dropIndex].ID);
            }    
        }
        

        GameObject gameRoot = GameObject.Find("UIGameRoot");
        if (gameRoot != null ) {
            UFlareButton flare_button = gameRoot.GetComponentInChildren<UFlareButton>();
            if( null != flare_button ) {
                flare_button.Init();
            }
        }
        
        pre_spawn_time = 0.0f;
        IsStun = false;
        Stun_Time = 0.0f;
        SpawnElasped_Time = 0.0f;
        IsSpawnSkip = false;
        Boss_Spawn_Step = 0;
        
        if(table.Firewall == true) {
            Firewall_Dmg = table.Firewall_Damage;
            // Firewall_Time is in milliseconds: 8000 readies pillars every 8 seconds, the first
            // time 8 seconds after this call.
            Firewall_Interval = table.Firewall_Time / 1000.0f;
            InvokeRepeating("ReadyFirewall", Firewall_Interval, Firewall_Interval);
        } else {
            Firewall_Dmg = 0;
            Firewall_Interval = 0.0f;
        }
    }

    void Spawn()
    {
        if(null == actorMng) {
            return;
        }
        //소환해야하는 POP리스트에 해당하는거만 가져오기
		List<NPCSpawnData> list = Approach_List.FindAll( delegate(NPCSpawnData d)
                                        {
                                            // Spawn_Time is in milliseconds, so the seconds window
                                            // is scaled by 1000; the window leaves out its end,
                                            // which the next check starts with.
                                            return d.Spawn_Time >= pre_spawn_time * 1000.0f && d.Spawn_Time < SpawnElasped_Time * 1000.0f;
                                        });

        foreach( NPCSpawnData data in list )
        {
            actorMng.SpawActor( data );
            ++SpawnCount;

            // Once the spawn count reaches the list size, SpawnEnd stops Update from calling Spawn
            // and lets the end-of-wave check run.
            if (SpawnCount >= Approach_List.Count)
            {
                SpawnEnd = true;
            }
        }

        // The next window starts where this one ended: with pre_spawn_time 0.5 and the clock at
        // 1.0, entries at 500 to 999 ms spawn now and one at 1000 waits for the next run.
        pre_spawn_time = SpawnElasped_Time;
    }

    public bool BossSpawnAlarm()
    {
        // Step 1 is the second boss, which only exists when BossID02 is not 0; from step 2 on
        // nothing more is raised.
        if (Boss_Spawn_Step == 1 && AttributeStageInfo.BossID02 == 0)
        {
            return false;
        }

        //두번까지 소환 끝난 상황에서 다시 소환하려했음.
        if (Boss_Spawn_Step > 1)
        {
            return false;
        }

        IsBossSpawn = true;

        Boss_Alarm_Sound_Obj = GameSoundManager.Get.Play("Rage_Alarm", true);

        GameObject gameRoot = GameObject.Find("SceneGame");
        if (null != gameRoot)
        {
            SceneGame scene = gameRoot.GetComponent<SceneGame>();
            if (null != scene)
            {
                scene.ViewDanagerMessage(3.0f);
            }
        }

        // BossSpawn runs after the same 3 seconds that the danger message is shown for.
        Invoke("BossSpawn", 3.0f);
        return true;
    }
    public void BossSpawn()
    {
        //보스사운드 정지
        if (null != Boss_Alarm_Sound_Obj && Boss_Alarm_Sound_Obj.audio != null)
        {
            Boss_Alarm_Sound_Obj.audio.Stop();
            Boss_Alarm_Sound_Obj = null;
        }

        if(null == actorMng) {
            return;
        }

        

        int boss_id = AttributeStageInfo.BossID;
        // Boss_Spawn_Step picks the pair: 0 spawns BossID with WithBossID, 1 spawns BossID02 with
        // WithBossID02.
        if (Boss_Spawn_Step == 1)
        {
            boss_id = AttributeStageInfo.BossID02;
        }
        BossActor actor = actorMng.SpawnBoss(boss_id, false);
        // A boss that cannot be spawned ends the stage at once.
        if (actor == null)
        {
            EndStage();
            return;
        }

        //UI_SIDE
        //남은 몬스터 숫자 UI On->Off
        //미니맵 UI On->Off
        GameObject gameRoot = GameObject.Find("UIGameRoot");

        if (null == gameRoot)
        {
            // Returning here, like the return above, skips the companion spawn and leaves
            // Boss_Spawn_Step unchanged.
            return;
        }

        UMiniMap mini_map = gameRoot.GetComponentInChildren<UMiniMap>();

        if (null != mini_map)
        {
            mini_map.gameObject.SetActive(false);
        }

        UGameClear ui_clear = gameRoot.GetComponentInChildren<UGameClear>();
        if (null != ui_clear)
        {
            ui_clear.AllOffUI();
        }

        boss_id = AttributeStageInfo.WithBossID;
        if (Boss_Spawn_Step == 1)
        {
            boss_id = AttributeStageInfo.WithBossID02;
        }
        // The companion may be null, which decides below whether the single-boss UI or the
        // two-boss UIs are used.
        BossActor actor_second = actorMng.SpawnBoss(boss_id, true);

        UBossUI[] boss_ui = gameRoot.GetComponentsInChildren<UBossUI>();
        for (int nIdx = 0; nIdx < boss_ui.Length; nIdx++)
        {
            // Every boss UI is disabled first, and only the one or two matching the spawned bosses
            // are enabled again.
            boss_ui[nIdx].SetEnable(false);
            if (boss_ui[nIdx].name == "BossUI" && actor_second == null)
            {
                actor.Boss_UI = boss_ui[nIdx];
                boss_ui[nIdx].ParentBoss = actor;
                boss_ui[nIdx].SetEnable(true); //딱 보스 하나인 상황
            }
            else if (boss_ui[nIdx].name == "FirstBossUI" && actor_second != null)
            {
                actor.Boss_UI = boss_ui[nIdx];
                boss_ui[nIdx].ParentBoss = actor;
                boss_ui[nIdx].SetEnable(true);//두번째 보스까지 있는 상황 첫번째 보스 UI
            }
            else if (boss_ui[nIdx].name == "SecondBossUI")
            {
                if (actor_second != null)
                {
                    actor_second.Boss_UI = boss_ui[nIdx];
                    boss_ui[nIdx].ParentBoss = actor_second;
                    boss_ui[nIdx].SetEnable(true);//두번째 보스까지 있는 상황 두번째 보스 UI
                }
                else
                {
                    boss_ui[nIdx].SetEnable(false); //두번째 보스 UI가 아닌 상황
                }
            }
        }

        Boss_Spawn_Step++;
    }

    public void UpdateSpawnUI()
    {
        GameClearManager.Get.OnMonsterSpawn(Approach_List.Count);
    }

    public void EndStage()
    {
        IsWaveEnd = true;

        // After the manager is destroyed and set to null, Update stops spawning and Spawn and
        // BossSpawn return early.
        if (null != actorMng)
        {
            //boss effect
            actorMng.OffFuryMode();
            //boss sound OFF
            actorMng.GameOver();  
            //전장에 남아 있는 Actor들 파괴
            Destroy(actorMng);
            actorMng = null;
        }

        //FireWall 파괴
        if(IsInvoking("ReadyFirewall") == true) {
            CancelInvoke("ReadyFirewall");
        }
        CancelInvoke("FireFirewall");

        endCameEffect();
    }

    public void endCameEffect()
    {
    }

    void ReadyFirewall() {
        Firewall_Pos_List.Clear();

        Vector3 temp_vec = Global.PlayerActor().transform.position;

        // Integer halving gives 2 × crossCount + 1 pillars, 1.5 apart on x and centred on the
        // player: Firewall_Count 4 or 5 both give 5 pillars at offsets -3, -1.5, 0, 1.5 and 3.
        int crossCount = AttributeStageInfo.Firewall_Count / 2;
        Quaternion quater = Quaternion.identity;
        quater.eulerAngles = new Vector3(-90.0f, 0.0f, 0.0f); 

        for (int i = -crossCount; i <= crossCount; ++i) {
            Vector3 temp = temp_vec;
            temp.x += i * 1.5f;

            Firewall_Pos_List.Add(temp);

            GameParticleManager.Get.Spawner(AttributeStageInfo.Firewall_ReadyEffect, temp, quater);
        }

        GameSoundManager.Get.Play("Player_Handicap_Firepillar", false);
        // The pillars strike 2 seconds later at these saved positions, so the player can step away
        // from them.
        Invoke("FireFirewall", 2.0f);
    }

    void FireFirewall() {

        PlayerActor player = Global.PlayerActor();

        Vector3 firewall_start = player.transform.position;

        foreach (Vector3 pos in Firewall_Pos_List) {
            Vector3 par_pos = pos;
            par_pos.y = 0.0f;
            // Only the x distance to the player's current position counts, and every pillar in
            // range deals its own damage: with radius 2 and the player 0.2 from the centre pillar,
            // three pillars hit.
            float pos_compare = Mathf.Abs(firewall_start.x - par_pos.x);

            GameParticleManager.Get.Spawner(AttributeStageInfo.Firewall_Effect, par_pos);

            if (player.MoveSkip == false && pos_compare <= AttributeStageInfo.Firewall_Radius) {
                player.OnDamage(AttributeStageInfo.Firewall_Damage);
            }
        }
    }
}
