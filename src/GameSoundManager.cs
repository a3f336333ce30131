/*
 * Plays pooled sound effects and music through a SpawnPool held on a pool object loaded from
 * resources. Awake instantiates that object once from Pool/ plus EditorPoolName. InitPlayerSound
 * and InitSoundPool then register a PrefabPool, loaded from Sounds/, for each sound name a
 * character or stage needs. The Play, PlayDelay and PlayTime variants spawn an instance by name
 * through Spawner, which applies the Global.BGM and Global.EFFECT_SOUND switches and attaches
 * SoundAutoDestruct. They then set looping, pitch or delay on the instance's AudioSource, and
 * Despawn returns an instance to the same pool.
 */
using UnityEngine;
using System.Collections.Generic;
using PathologicalGames;
using System.IO;

public class GameSoundManager : MonoBehaviour
{
    public  string AssetBuldleName = null;
    public  string GameObjectName = null;
    public  string EditorPoolName = null;

    /// <summary>
    /// The instantiated pool object; its SpawnPool is fetched with GetComponent on every use rather
    /// than cached.
    /// </summary>
    GameObject PoolObject = null;

    private static GameSoundManager _instance = null;
    /// <summary>
    /// Reuses an instance already in the scene before creating a new GameObject for it.
    /// </summary>
    public static GameSoundManager Get
    {
        get
        {
            if( null == _instance )
            {
                _instance = FindObjectOfType(typeof(GameSoundManager)) as GameSoundManager;
                if( null == _instance )
                {
                    GameObject manager = new GameObject("GameSoundManager");

                    _instance = manager.AddComponent(typeof(GameSoundManager)) as GameSoundManager;
                }
            }

            return _instance;
        }
    }

    void Awake()
    {
        // For a manager created by Get, Awake runs during AddComponent, before any field can be
        // assigned, so EditorPoolName is still null at that point.
        InstantiatePool();
    }

    void InstantiatePool()
    {
        // Loads at most once; later calls return while PoolObject is set.
        if (null != PoolObject)
            return;

        if (PoolObject == null)
        {
            // For an EditorPoolName of SoundPool the path is Pool/SoundPool.
            string path = string.Format("{0}/{1}", "Pool", EditorPoolName);

            PoolObject = Global.LoadResourceInstance(path);
        }
    }

    public void InitPlayerSound(DBC_Attribute_Char info)
    {
        // Loads the pool first in case Awake has not done so.
        if (null == PoolObject)
        {
            InstantiatePool();
        }

        List<string> strSounds = new List<string>();
        strSounds.Clear();

        PathologicalGames.SpawnPool disSounds = PoolObject.GetComponent<SpawnPool>();

        // Character sounds are added without deduplication, so a repeated name reaches the pool
        // check below a second time and only logs.
        strSounds.Add(info.Gethit_Sound);
        strSounds.Add(info.Fire_Sound);
        strSounds.Add(info.Reload_Sound);

        DBC_Attribute_Skill skillInfo = DBC_Attribute_Skill.GetById(info.Special_Skill);

        if (null != skillInfo)
        {
            strSounds.Add(skillInfo.Shot_Sound);
        }

        // Each name not yet registered is loaded from Sounds/ plus the name. Names that fail to
        // load are skipped, and names already present only produce a log line.
        foreach (string str in strSounds)
        {
            if (!disSounds.prefabPools.ContainsKey(str))
            {
                GameObject goPrefabRes = null;
                string sRealPath = "Sounds/" + str;

                goPrefabRes = Global.LoadResource(sRealPath);

                if (null != goPrefabRes)
                {
                    PrefabPool prefabPool = new PrefabPool(goPrefabRes.transform);

                    disSounds.CreatePrefabPool(prefabPool);
                }
            }
            else
            {
                Debug.Log("Already Exist Sound in Pool [" + str + "]");
            }
        }
    }

    public void InitSoundPool(List<NPCSpawnData> actor_spawns, DBC_Attribute_Stage stage)
    {
        if (null == PoolObject)
        {
            InstantiatePool();
        }

        // Names are gathered first and deduplicated with Contains, so each sound is checked
        // against the pool only once.
        List<string> strSounds = new List<string>();
        strSounds.Clear();

        List<DBC_Attribute_Boss> bosses = new List<DBC_Attribute_Boss>();
        bosses.Clear();

        PathologicalGames.SpawnPool disSounds = PoolObject.GetComponent<SpawnPool>();

        foreach (NPCSpawnData data in actor_spawns)
        {
            // For each spawn entry, collects the death and hit sounds of its ability and of the
            // NPC that its Skill01 summons.
            DBC_Attribute_NPCAbility dataNPCAbility = DBC_Attribute_NPCAbility.GetById(data.NPCAbility_ID);

            if (null != dataNPCAbility)
            {
                if (!strSounds.Contains(dataNPCAbility.Death_Sound))
                {
                    strSounds.Add(dataNPCAbility.Death_Sound);
                }

                if (!strSounds.Contains(dataNPCAbility.Hit_Sound))
                {
                    strSounds.Add(dataNPCAbility.Hit_Sound);
                }

                DBC_Attribute_Skill dataSkill = DBC_Attribute_Skill.GetById(dataNPCAbility.Skill01);

                if (null != dataSkill)
                {
                    DBC_Attribute_NPCAbility dataSkillNPCAbility = DBC_Attribute_NPCAbility.GetById(dataSkill.SummonAbility_ID);

                    if (null != dataSkillNPCAbility)
                    {
                        if (!strSounds.Contains(dataSkillNPCAbility.Death_Sound))
                        {
                            strSounds.Add(dataSkillNPCAbility.Death_Sound);
                        }

                        if (!strSounds.Contains(dataSkillNPCAbility.Hit_Sound))
                        {
                            strSounds.Add(dataSkillNPCAbility.Hit_Sound);
                        }
                    }
                }
            }

            #region 20131030 NPC Diversity
            if (data.HalloweenChild != 0)
            {
                DBC_Attribute_NPCAbility HalloweenNPCAbility = DBC_Attribute_NPCAbility.GetById(data.HalloweenChild);

                if (null != HalloweenNPCAbility)
                {
                    if (!strSounds.Contains(HalloweenNPCAbility.Death_Sound))
                    {
                        strSounds.Add(HalloweenNPCAbility.Death_Sound);
                    }

                    if (!strSounds.Contains(HalloweenNPCAbility.Hit_Sound))
                    {
                        strSounds.Add(HalloweenNPCAbility.Hit_Sound);
                    }
                }
            }

            // Bosses from spawn entries are gathered with the stage's bosses below and handled in
            // one loop.
            if (data.BossID != 0)
            {
                DBC_Attribute_Boss dataBoss = DBC_Attribute_Boss.GetById(data.BossID);

                if (null != dataBoss)
                {
                    bosses.Add(dataBoss);
                }
            }
            #endregion
        }

        DBC_Attribute_Boss dataBoss2 = DBC_Attribute_Boss.GetById(stage.BossID);

        if (null != dataBoss2)
        {
            bosses.Add(dataBoss2);
        }

        DBC_Attribute_Boss dataBoss3 = DBC_Attribute_Boss.GetById(stage.BossID02);

        if (null != dataBoss3)
        {
            bosses.Add(dataBoss3);
        }

        DBC_Attribute_Boss dataBoss4 = DBC_Attribute_Boss.GetById(stage.WithBossID);

        if (null != dataBoss4)
        {
            bosses.Add(dataBoss4);
        }

        DBC_Attribute_Boss dataBoss5 = DBC_Attribute_Boss.GetById(stage.WithBossID02);

        if (null != dataBoss5)
        {
            bosses.Add(dataBoss5);
        }

        // Each boss contributes its death and hit sounds and six attack sounds.
        foreach (DBC_Attribute_Boss boss in bosses)
        {
            if (null != boss)
            {
                if (!strSounds.Contains(boss.Death_Sound))
                {
                    strSounds.Add(boss.Death_Sound);
                }

                if (!strSounds.Contains(boss.Hit_Sound))
                {
                    strSounds.Add(boss.Hit_Sound);
                }

                if (!strSounds.Contains(boss.AttackSound01))
                {
                    strSounds.Add(boss.AttackSound01);
                }

                if (!strSounds.Contains(boss.AttackSound02))
                {
                    strSounds.Add(boss.AttackSound02);
                }

                if (!strSounds.Contains(boss.AttackSound03))
                {
                    strSounds.Add(boss.AttackSound03);
                }

                if (!strSounds.Contains(boss.AttackSound04))
                {
                    strSounds.Add(boss.AttackSound04);
                }

                if (!strSounds.Contains(boss.AttackSound05))
                {
                    strSounds.Add(boss.AttackSound05);
                }

                if (!strSounds.Contains(boss.AttackSound06))
                {
                    strSounds.Add(boss.AttackSound06);
                }
            }
        }

        // Summon sounds come from every boss skill row, not just those of this stage's bosses.
        List<DBC_Attribute_BossSkill> list_BossSkill = DBC_Attribute_BossSkill.Select();

        foreach (DBC_Attribute_BossSkill skill in list_BossSkill)
        {
            DBC_Attribute_NPCAbility dataSkillAbility = DBC_Attribute_NPCAbility.GetById(skill.SummonAbility_ID);

            if (null != dataSkillAbility)
            {
                if (!strSounds.Contains(dataSkillAbility.Death_Sound))
                {
                    strSounds.Add(dataSkillAbility.Death_Sound);
                }
                if (!strSounds.Contains(dataSkillAbility.Hit_Sound))
                {
                    strSounds.Add(dataSkillAbility.Hit_Sound);
                }
            }
        }

        foreach (string str in strSounds)
        {
            if (!disSounds.prefabPools.ContainsKey(str))
            {
                GameObject goPrefabRes = null;
                string sRealPath = "Sounds/" + str;

                goPrefabRes = Global.LoadResource(sRealPath);

                if (null != goPrefabRes)
                {
                    PrefabPool prefabPool = new PrefabPool(goPrefabRes.transform);

                    disSounds.CreatePrefabPool(prefabPool);
                }
            }
            else
            {
                Debug.Log("Already Exist Sound in Pool [" + str + "]");
            }
        }
    }

    /// <summary>
    /// Plays an object the caller already holds. It skips Spawner, so neither the sound switches
    /// nor SoundAutoDestruct apply here.
    /// </summary>
    public GameObject Play(GameObject soundObj, bool isLoop = false)
    {
        if (null == soundObj)
            return null;

        if (null == soundObj.audio)
        {
            Debug.Log("AudioSource not find. " + soundObj.name);
            return null;
        }

        if (null == soundObj.audio.clip)
        {
            Debug.Log("AudioSource clip is null. " + soundObj.name);
            return null;
        }

        soundObj.audio.loop = isLoop;

        float offetTime = -0.5f;
        soundObj.audio.PlayDelayed(offetTime);

        return soundObj;
    }

    public GameObject Play(string strSoundObjName, bool isLoop = false)
    {
        // Returns before spawning when both switches are off; Spawner applies the finer per-name
        // rules.
        if (!Global.BGM && !Global.EFFECT_SOUND)
            return null;

        GameObject soundObj = Spawner(strSoundObjName);
        
        if (null == soundObj)
            return null;

        if (null == soundObj.audio)
        {
            Debug.Log("AudioSource not find. " + soundObj.name);
            return null;
        }

        if (null == soundObj.audio.clip)
        {
            Debug.Log("AudioSource clip is null. " + soundObj.name);
            return null;
        }

        soundObj.audio.loop = isLoop;
        // Starts at once; unlike the GameObject overload there is no delay.
        soundObj.audio.Play();

        return soundObj;
    }

    /// <summary>
    /// The delay is in seconds and goes to PlayDelayed. The switches are applied only inside
    /// Spawner here, with no early both-off check.
    /// </summary>
    public GameObject PlayDelay(string source, float time, bool loop = false)
    {
        GameObject soundObj = Spawner(source);

        if (null == soundObj)
            return null;

        // An instance without an AudioSource or clip is still returned, just not played.
        if (null != soundObj.audio && null != soundObj.audio.clip)
        {
            soundObj.audio.loop = loop;
            soundObj.audio.PlayDelayed(time);
        }

        return soundObj;
    }

    public GameObject PlayTime(string source, float time, bool loop = false)
    {
        GameObject soundObj = Spawner(source);

        if (null == soundObj)
            return null;

        if (null != soundObj.audio && null != soundObj.audio.clip)
        {
            // Scales pitch so the clip lasts about time seconds: a 2-second clip with time 1 plays
            // at pitch 2, and with time 4 at pitch 0.5.
            float rpos = soundObj.audio.clip.length / time;
            soundObj.audio.pitch = rpos;
            soundObj.audio.loop = loop;
            soundObj.audio.Play();
        }

        return soundObj;
    }

    public GameObject PlayTime(string source, float time, float delay, bool loop = false)
    {
        GameObject soundObj = Spawner(source);

        if (null == soundObj)
            return null;

        if (null != soundObj.audio && null != soundObj.audio.clip)
        {
            // Same pitch scaling as the overload above, with playback starting after delay
            // seconds.
            float rpos = soundObj.audio.clip.length / time;
            soundObj.audio.pitch = rpos;
            soundObj.audio.loop = loop;
            soundObj.audio.PlayDelayed(delay);
        }

        return soundObj;
    }

    /// <summary>
    /// Filters by name before spawning. With BGM and effects both on, every name passes; BGM on and
    /// effects off passes only names containing BGM; BGM off and effects on passes only names
    /// without it; both off passes none. An empty name returns null.
    /// </summary>
    GameObject Spawner(string name)
    {
        if (name.Length <= 0)
            return null;

        if (!Global.BGM && name.Contains("BGM"))
            return null;

        if (!Global.EFFECT_SOUND)
        {
            if (Global.BGM)
            {
                if (!name.Contains("BGM"))
                    return null;
            }
            else
            {
                return null;
            }
        }

        if (null == PoolObject)
            return null;

        PathologicalGames.SpawnPool pool = PoolObject.GetComponent<SpawnPool>();

        // Only names registered by an init method are in prefabs; any other name logs an error and
        // returns null.
        if (pool.prefabs.ContainsKey(name))
        {
            // Looks up the registered prefab transform by name and spawns a pooled instance from
            // it.
            Transform sound = pool.prefabs[name];
            Transform soundObj = pool.Spawn(sound);

            SoundAutoDestruct objSAD = soundObj.gameObject.GetComponent<SoundAutoDestruct>();
            // Pooled instances are reused, so the component is added only the first time a given
            // instance is spawned.
            if (null == objSAD)
            {
                soundObj.gameObject.AddComponent<SoundAutoDestruct>();
            }

            return soundObj.gameObject;
        }
        else
        {
            Debug.LogError("Sound File Not Exist: " + name);
        }

        return null;
    }

    public void Despawn(Transform trans)
    {
        // Does nothing before the pool object exists.
        if (null == PoolObject)
            return;

        PathologicalGames.SpawnPool pool = PoolObject.GetComponent<SpawnPool>();

        pool.Despawn(trans);
    }

	/// <summary>
	/// Sets every direct child of the pool object inactive without calling Despawn.
	/// </summary>
	public void stopallsound(){
		foreach ( Transform trs in PoolObject.transform ) {
			trs.active = false ;
		}
	}
}
