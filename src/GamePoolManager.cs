/*
 * Keeps one scene-wide pooling component that holds a SpawnPool for actors and one for items, and
 * fills the actor pool before a stage with the prefabs the stage may spawn. Get finds an existing
 * instance in the scene or creates a new GameObject carrying it; Awake then attaches the actor
 * pool and instantiates the item pool from resources. Init walks the stage's spawn entries, the
 * selected pet, the minimap marker, the stage's bosses and every boss skill's summons. For each
 * prefab not already in the actor pool it registers a PrefabPool. Prefabs that fail to load are
 * skipped without error.
 */
using UnityEngine;
using System.Collections.Generic;
using PathologicalGames;

public class GamePoolManager : MonoBehaviour
{
    private static GamePoolManager _instance = null;
    /// <summary>
    /// Looks for a placed instance before creating one, so a manager set up in the scene with its
    /// own pools is reused rather than duplicated.
    /// </summary>
    public static GamePoolManager Get
    {
        get
        {
            if (null == _instance)
            {
                _instance = FindObjectOfType(typeof(GamePoolManager)) as GamePoolManager;
                if (null == _instance)
                {
                    GameObject manager = new GameObject("GamePoolManager");

                    _instance = manager.AddComponent(typeof(GamePoolManager)) as GamePoolManager;
                }
            }

            return _instance;
        }
    }

    public PathologicalGames.SpawnPool GameActorPool  { get; set; }
    public PathologicalGames.SpawnPool GameItemPool { get; set; }

    public void Awake()
    {
        if (null == GameActorPool)
        {
            // The SpawnPool on the same GameObject; a manager made by Get has none, so it gets one.
            GameActorPool = GetComponent<SpawnPool>();
            if (null == GameActorPool)
                GameActorPool = gameObject.AddComponent<SpawnPool>();
        }

        // The item pool is a separately instantiated resource; if loading it fails, GameItemPool
        // stays null.
        if (null == GameItemPool)
        {
            string path = "Pool/GameItemPool";

            GameObject go_item = Global.LoadResourceInstance(path);

            if (null != go_item)
            {
                GameItemPool = go_item.GetComponent<SpawnPool>();
            }
        }
    }

    public void Init(List<NPCSpawnData> actor_spawns, DBC_Attribute_Stage stage)
    {
        // Picks up a SpawnPool on this GameObject if none has been assigned yet.
        if (this.GameActorPool == null)
        {
            this.GameActorPool = GetComponent<SpawnPool>();
        }

        // Collects boss records from the spawn entries and from the stage, so that their prefabs
        // are registered in one pass after the loops.
        List<DBC_Attribute_Boss> bosses = new List<DBC_Attribute_Boss>();
        bosses.Clear();

        // group name setting
        this.GameActorPool.group = this.GameActorPool.transform;

        #region 20131030 NPC Diversity
        // Every block below checks prefabPools by prefab name before loading. A prefab already
        // registered, by an earlier entry or an earlier Init, is therefore loaded and added at
        // most once.
        foreach( NPCSpawnData data in actor_spawns )
        {
            // A nonzero HalloweenChild names a second NPC ability whose prefab is also pooled for
            // this entry.
            if (data.HalloweenChild != 0)
            {
                DBC_Attribute_NPCAbility dataNPCAbility = DBC_Attribute_NPCAbility.GetById(data.HalloweenChild);

                if (null != dataNPCAbility)
                {
                    if (false == this.GameActorPool.prefabPools.ContainsKey(dataNPCAbility.prefab_Name))
                    {
                        // Ghost prefabs load from Prefabs/Ghost/ plus the prefab name: a
                        // prefab_Name of Ghost01 gives Prefabs/Ghost/Ghost01.
                        string sRealPath = string.Format("{0}{1}", "Prefabs/Ghost/", dataNPCAbility.prefab_Name);

                        GameObject goPrefabRes = Global.LoadResource(sRealPath);

                        if (null != goPrefabRes)
                        {
                            PrefabPool prefabPool = new PrefabPool(goPrefabRes.transform);

                            this.GameActorPool.CreatePrefabPool(prefabPool);
                        }
                    }
                }
            }

            if (data.BossID != 0)
            {
                DBC_Attribute_Boss dataBoss = DBC_Attribute_Boss.GetById(data.BossID);

                if (null != dataBoss)
                {
                    bosses.Add(dataBoss);
                }
            }

            DBC_Attribute_NPCAbility dataNPCAbility2 = DBC_Attribute_NPCAbility.GetById(data.NPCAbility_ID);
            
            // An entry with no ability record adds nothing more, though its HalloweenChild and
            // boss were already handled above.
            if (null == dataNPCAbility2)
                continue;

            if (false == this.GameActorPool.prefabPools.ContainsKey(dataNPCAbility2.prefab_Name))
            {
                string sRealPath = string.Format("{0}{1}", "Prefabs/Ghost/", dataNPCAbility2.prefab_Name);

                GameObject goPrefabRes = Global.LoadResource(sRealPath);

                if (null != goPrefabRes)
                {
                    PrefabPool prefabPool = new PrefabPool(goPrefabRes.transform);

                    this.GameActorPool.CreatePrefabPool(prefabPool);
                }

                // The Skill01 summon lookup sits inside the not-yet-pooled block, so it runs only
                // when this ability's own prefab was not yet in the pool.
                DBC_Attribute_Skill dataSkill = DBC_Attribute_Skill.GetById(dataNPCAbility2.Skill01);

                if (null != dataSkill)
                {
                    DBC_Attribute_NPCAbility dataSkillNPCAbility = DBC_Attribute_NPCAbility.GetById(dataSkill.SummonAbility_ID);

                    if ((null != dataSkillNPCAbility) && (false == this.GameActorPool.prefabPools.ContainsKey(dataSkillNPCAbility.prefab_Name)))
                    {
                        sRealPath = string.Format("{0}{1}", "Prefabs/Ghost/", dataSkillNPCAbility.prefab_Name);

                        GameObject goPrefabResSkill = Global.LoadResource(sRealPath);

                        if (null != goPrefabResSkill)
                        {
                            PrefabPool prefabPool = new PrefabPool(goPrefabResSkill.transform);

                            this.GameActorPool.CreatePrefabPool(prefabPool);
                        }
                    }
                }
            }
        }

        // The selected pet comes from the attribute data rather than from the stage, and loads
        // from Prefabs/Pet/.
        DBC_Attribute_Pet dataPet = Global.AttributeInfo.Selected_Pet_Attribute;

        if (null != dataPet && false == this.GameActorPool.prefabPools.ContainsKey(dataPet.Prefab_Name))
        {
            string sRealPath = "Prefabs/Pet/" + dataPet.Prefab_Name;

            GameObject goPrefabRes = Global.LoadResource(sRealPath);

            if (null != goPrefabRes)
            {
                PrefabPool prefabPool = new PrefabPool(goPrefabRes.transform);

                this.GameActorPool.CreatePrefabPool(prefabPool);
            }
        }
        #endregion

        #region MiniMapActor
        // The minimap marker is checked under the fixed key MiniMapActor and loaded from
        // UI/MiniMap/MiniMapActor.
        if (false == this.GameActorPool.prefabPools.ContainsKey("MiniMapActor"))
        {
            string sRealPath = "UI/MiniMap/MiniMapActor";

            GameObject goPrefabRes = Global.LoadResource(sRealPath);

            if (null != goPrefabRes)
            {
                PrefabPool prefabPool = new PrefabPool(goPrefabRes.transform);

                this.GameActorPool.CreatePrefabPool(prefabPool);
            }
        }
        #endregion

        // Up to four stage bosses are added. The same boss may appear more than once in the list,
        // and the name check in the loop below absorbs the repeats.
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

        foreach (DBC_Attribute_Boss boss in bosses)
        {
            if (null == boss)
                continue;

            if (false == this.GameActorPool.prefabPools.ContainsKey(boss.prefab_Name))
            {
                string sRealPath = string.Format("{0}{1}", "Prefabs/Ghost/", boss.prefab_Name);

                GameObject goPrefabRes = Global.LoadResource(sRealPath);

                if (null != goPrefabRes)
                {
                    PrefabPool prefabPool = new PrefabPool(goPrefabRes.transform);

                    this.GameActorPool.CreatePrefabPool(prefabPool);
                }
            }
        }

        // Walks every boss skill that Select returns, not only those of this stage's bosses, so
        // summoned NPC and boss prefabs from all of them get pooled.
        List<DBC_Attribute_BossSkill> list_BossSkill = DBC_Attribute_BossSkill.Select();

        foreach( DBC_Attribute_BossSkill skill in list_BossSkill )
        {
            DBC_Attribute_NPCAbility dataSummonNPCAbility = DBC_Attribute_NPCAbility.GetById(skill.SummonAbility_ID);

            if ((null != dataSummonNPCAbility) && (false == this.GameActorPool.prefabPools.ContainsKey(dataSummonNPCAbility.prefab_Name)))
            {
                string sRealPath = string.Format("{0}{1}", "Prefabs/Ghost/", dataSummonNPCAbility.prefab_Name);

                GameObject goPrefabRes = Global.LoadResource(sRealPath);

                if (null != goPrefabRes)
                {
                    PrefabPool prefabPool = new PrefabPool(goPrefabRes.transform);

                    this.GameActorPool.CreatePrefabPool(prefabPool);
                }
            }

            DBC_Attribute_Boss dataSummonBoss = DBC_Attribute_Boss.GetById(skill.Summon_Boss);

            if ((null != dataSummonBoss) && (false == this.GameActorPool.prefabPools.ContainsKey(dataSummonBoss.prefab_Name)))
            {
                string sRealPath = string.Format("{0}{1}", "Prefabs/Ghost/", dataSummonBoss.prefab_Name);

                GameObject goPrefabRes = Global.LoadResource(sRealPath);

                if (null != goPrefabRes)
                {
                    PrefabPool prefabPool = new PrefabPool(goPrefabRes.transform);

                    this.GameActorPool.CreatePrefabPool(prefabPool);
                }
            }
        }
    }
}
