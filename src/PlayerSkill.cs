/*
 * Applies player skills looked up by ID in a table that Init loads, along with fresh buff, debuff
 * and condition collections. OnSkill computes a value through ComputeValue and GetFactorValue and
 * branches on the skill type. Direct skills act at once (healing, damage to all actors, stun,
 * slow, a single-target hit, the special gauge) and then spawn a particle effect through
 * OnTakeEffect. The other types are handed to the buff, debuff or condition collection. Update
 * drops expired cooldown entries and ticks the buff and debuff collections each frame. Until Init
 * runs, OnSkill finds no skills, and Update and the gizmo skip the still-null collections.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// 玩家技能接口
/// </summary>
public class PlayerSkill : MonoBehaviour
{
    /// <summary>
    /// Skill rows keyed by ID and filled by Init; OnSkill rejects any ID that is not in this table.
    /// </summary>
    Dictionary<int, DBC_Attribute_Skill> Dic_SkillInfo = new Dictionary<int, DBC_Attribute_Skill>();

    /// <summary>
    /// Each value is the Time.time at which the key becomes usable again; Update removes the entry
    /// once that time is reached.
    /// </summary>
    Dictionary<int, float> Dic_Cooldown = new Dictionary<int, float>(); // 配方ID对应技能可用时间,部位类型 

    public PlayerBuff buff_info = null; // buff技能集合
    public PlayerDebuff Debuff = null;
    public PlayerConditionSkill condition_info = null;

    /// <summary>
    /// Kept between casts so that a repeated slow reuses the same effect object instead of spawning
    /// another.
    /// </summary>
    GameObject Slow_Effect = null; // 减速特效
	void Start ()
    {
    }
    /// <summary>
    /// 游戏循环
    /// </summary>
    void Update()
    {
        // Expired keys are collected first and removed in a second loop, because removing from a
        // Dictionary while enumerating it throws InvalidOperationException.
        List<int> removelist = new List<int>();
        foreach (KeyValuePair<int, float> p in Dic_Cooldown)
        {
            // Removes the cooldowns that have run out.
            if (p.Value <= Time.time)
                removelist.Add(p.Key);
        }
        foreach (int key in removelist)
        {
            Dic_Cooldown.Remove(key);
        }

        if (null != buff_info)
            buff_info.Update();
        if (null != Debuff)
            Debuff.Update();
    }
    /// <summary>
    /// Draws the magnet buff's radius around the player in the editor; nothing is drawn before Init
    /// or while the buff value is 0.
    /// </summary>
    void OnDrawGizmos()
    {
        if (null == buff_info)
            return;
        float magnetRadius = buff_info.GetBuffValue(Type_SkillFactor.Magnet);
        if (0 == magnetRadius)
            return;
        Gizmos.DrawWireSphere(Global.PlayerActor().transform.position, magnetRadius);
    }
    public void Init()
    {
        // Dictionary.Add throws on a duplicate key, so the table needs unique IDs and Init cannot
        // be called twice.
        List<DBC_Attribute_Skill> skilldict = DBC_Attribute_Skill.Select();
        foreach(DBC_Attribute_Skill skill in skilldict)
        {
            Dic_SkillInfo.Add(skill.ID, skill);
        }

        buff_info = new PlayerBuff();
        buff_info.Init();

        this.Debuff = new PlayerDebuff();
        this.Debuff.Init();

        condition_info = new PlayerConditionSkill();
        condition_info.Init();

        if (null == GamePoolManager.Get.GameItemPool)
            return;
    }

    public void OnSkill(int id, Vector3 pos, GameObject victim = null)
    {
        // This includes every ID when Init has not yet run.
        if (!Dic_SkillInfo.ContainsKey(id))
        {
            Debug.Log("Skill Not in Table: " + id);
            return;
        }

        PlayerActor actor = GetComponent<PlayerActor>();
        if (null == actor)
            return;

        // The value is computed for every skill type, though most direct cases ignore it. For
        // example, Hp with Percent 20 and current HP 150 gives 150 × 0.2 = 30, passed to
        // SetHPPlus.
        float skillValue = ComputeValue((Type_SkillFactor)Dic_SkillInfo[id].Skill_Factor, (Type_Operator)Dic_SkillInfo[id].SkillEffect_Oper, Dic_SkillInfo[id].SkillEffect_Value);
        if (Dic_SkillInfo[id].Skill_Type == (int)Type_Skill.Direct)
        {
            // 技能立即生效的处理
            switch ((Type_SkillFactor)Dic_SkillInfo[id].Skill_Factor)
            {
                // Gold and Score change nothing here but still reach OnTakeEffect after the
                // switch.
                case Type_SkillFactor.Gold:
                case Type_SkillFactor.Score:
                    break;
                case Type_SkillFactor.Hp:
                    // The cast truncates toward zero, so 30.9 heals 30.
                    Global.AttributeInfo.SetHPPlus((int)skillValue);
                    break;
                case Type_SkillFactor.EveryAttack:
                    // This uses the raw table value, not the computed skillValue, and is skipped
                    // when there is no wave or actor manager.
                    if (null != GameStageManager.Get.WaveMng && null != GameStageManager.Get.WaveMng.actorMng)
                        GameStageManager.Get.WaveMng.actorMng.OnAllActorDamage(Dic_SkillInfo[id].SkillEffect_Value, true);
                    break;
                // Stun and slow durations are Skill_ContinueTime truncated to an int.
                case Type_SkillFactor.Stun:
                    if (null != GameStageManager.Get.WaveMng && null != GameStageManager.Get.WaveMng.actorMng)
                        GameStageManager.Get.WaveMng.actorMng.OnStun((int)Dic_SkillInfo[id].Skill_ContinueTime);
                    break;
                case Type_SkillFactor.Slow:
                    if (null != GameStageManager.Get.WaveMng && null != GameStageManager.Get.WaveMng.actorMng)
                        GameStageManager.Get.WaveMng.actorMng.OnSlow((int)Dic_SkillInfo[id].Skill_ContinueTime);
                    break;

                case Type_SkillFactor.AcrossBomb:
                    {  
                        // The damage is the player's base damage scaled by MainTarget_Dmg and
                        // truncated, e.g. 40 × 1.5 = 60. The camera shakes only when a manager
                        // exists to take the damage.
                        int addDamage = actor.GetBaseDamage();
                        addDamage = (int)(addDamage * Dic_SkillInfo[id].MainTarget_Dmg);
                       
                        if (null != GameStageManager.Get.WaveMng && null != GameStageManager.Get.WaveMng.actorMng)
                        {
                            GameStageManager.Get.WaveMng.actorMng.OnAllActorDamage(addDamage, true);

                            MoveCamera mcscript = Camera.main.GetComponent<MoveCamera>();
                            if( null != mcscript ){
                                mcscript.DoShake();
                            }
                        }
                    }break;
                case Type_SkillFactor.DoorBomb:{
                    if (null != GameStageManager.Get.WaveMng && null != GameStageManager.Get.WaveMng.actorMng)
                    {}
                }break;
                case Type_SkillFactor.AlloutAttack:
                    // AlloutAttack hits only the given victim; with no victim it just spawns the
                    // effect.
                    if (null != victim)
                    {
                        RescueActor actor1 = victim.GetComponent<RescueActor>();
                        // A rescue target returns from OnSkill entirely, so no damage is dealt and
                        // no effect spawns.
                        if (null != actor1)
                            return;

                        int addDamage = actor.GetBaseDamage();
                        addDamage = (int)(addDamage * Dic_SkillInfo[id].MainTarget_Dmg);

                        GameActor target = victim.GetComponent<GameActor>();
                        BossActor boss = victim.GetComponent<BossActor>();
                        // A GameActor component takes precedence; BossActor is used only when
                        // there is none.
                        if (null != target)
                            target.OnDamage(addDamage, victim.transform.position, true);
                        else if (null != boss)
                            boss.OnDamage(addDamage, victim.transform.position, true);
                    }
                    break;
                case Type_SkillFactor.SpecialPointFull:
                    bool useItem = true;
                    // Relay players skip the gauge item but still get the effect below.
                    if (actor.Is_Relay_Player)
                        useItem = false;
                    if( useItem )
                    {
                        GameObject goBattle = GameObject.Find("UIGameRoot");
                        // A missing UI object returns early, which also skips OnTakeEffect.
                        if (null == goBattle)
                            return;
                        GameObject goSpecialGauge = Global.GetChild(goBattle, "SpecialGauge");
                        if (null == goSpecialGauge)
                            return;
                        USpecialGauge usp = goSpecialGauge.GetComponent<USpecialGauge>();
                        if (null != usp)
                        {
                            usp.OnStartItem();
                        }
                    }
                    break;
            }
            // Reached only by direct skills that did not return early above.
            OnTakeEffect(Dic_SkillInfo[id], pos);
        }
        else if (Dic_SkillInfo[id].Skill_Type == (int)Type_Skill.Buff)
        {
            // buff技能处理
            buff_info.AddBuff(Dic_SkillInfo[id], skillValue);
        }else if( Dic_SkillInfo[id].Skill_Type == (int)Type_Skill.Debuff){
            // Buff and debuff skills are stored with the computed value and are ticked by Update.
            Debuff.AddDebuff(Dic_SkillInfo[id], skillValue);
        }else if (Dic_SkillInfo[id].Skill_Type == (int)Type_Skill.Condition)
        {
            // Condition skills get only the table row. A Skill_Type outside these four does
            // nothing.
            condition_info.AddCondition(Dic_SkillInfo[id]);
        }
    }
    /// <summary>
    /// 技能释放时的特效
    /// </summary>
    /// <param name="skill"></param>
    /// <param name="pos"></param>
    public void OnTakeEffect(DBC_Attribute_Skill skill, Vector3 pos)
    {
        if (null == skill)
            return;
        // Skills with an empty effect name spawn nothing.
        if (0 == skill.EffectName.Length)
            return;
        // Identity rotation is kept by slow (when no clock is found), stun and gold; the default
        // case replaces it.
        Quaternion rotation = Quaternion.identity;
        switch ((Type_SkillFactor)skill.Skill_Factor)
        {   
            case Type_SkillFactor.Slow:
                {
                    GameObject cameraObj = Camera.main.gameObject;
                    // The slow effect sits at the camera's Clock_Position child when present,
                    // otherwise at pos.
                    GameObject clock = Global.GetChild(cameraObj, "Clock_Position");
                    if( null != clock ){
                        pos = clock.transform.position;
                        rotation = clock.transform.rotation;
                    }
                    // The first slow spawns the effect. Later slows reuse it: the timed destructor
                    // is removed and emission is re-enabled on it and its children so it keeps
                    // playing.
                    if (null == Slow_Effect)
                    {
                        Slow_Effect = GameParticleManager.Get.Spawner(skill.EffectName, pos, rotation);
                    }
                    else
                    {
                        ParticleAutoTimeDestruct timetick = Slow_Effect.GetComponent<ParticleAutoTimeDestruct>();
                        if (null != timetick)
                            Destroy(timetick);
                        if (null != Slow_Effect.particleSystem)
                        {
                            Slow_Effect.particleSystem.enableEmission = true;
                        }
                        ParticleSystem[] parList = Slow_Effect.gameObject.GetComponentsInChildren<ParticleSystem>();
                        foreach (ParticleSystem par in parList)
                        {
                            par.enableEmission = true;
                        }
                        Slow_Effect.gameObject.AddComponent<ParticleAutoDestruct>();
                    }

                    if (null != Slow_Effect)
                    {
                        if (null != clock)
                            Slow_Effect.transform.parent = clock.transform;
                        // The timed destructor is attached if missing and initialised with this
                        // cast's duration.
                        ParticleAutoTimeDestruct timetick = Slow_Effect.GetComponent<ParticleAutoTimeDestruct>();
                        if (null == timetick)
                        {
                            timetick = Slow_Effect.AddComponent<ParticleAutoTimeDestruct>();
                        }
                        timetick.Init((int)skill.Skill_ContinueTime);
                    }
                }break;

            case Type_SkillFactor.Stun:
                GameObject stunCameraObj = Camera.main.gameObject;
                // The stun effect is parented to the camera's Effect_Position child so it follows
                // the camera; nothing spawns if that child is absent.
                GameObject stunEffectPos = Global.GetChild(stunCameraObj, "Effect_Position");
                if(null != stunEffectPos){
                    GameObject effObj = GameParticleManager.Get.Spawner(skill.EffectName, stunEffectPos.transform.position, rotation);
                    if( null != effObj ){
                        effObj.transform.parent = stunEffectPos.transform;
                    }
                }
                break;
                case Type_SkillFactor.Gold:
                // Raises the gold effect by 0.25 units. pos is a Vector3 copy, so the caller's
                // value is unchanged.
                pos.y+=0.25f;
                GameParticleManager.Get.Spawner(skill.EffectName, pos, rotation);
                break;
                
            default:
                // All other effects are tilted -90 degrees about X.
                rotation.eulerAngles = new Vector3(-90, 0, 0);
                GameParticleManager.Get.Spawner(skill.EffectName, pos, rotation);
                break;
        }
    }
    /// <summary>
    /// 计算技能附带的数值
    /// </summary>
    /// <param name="f"></param>
    /// <param name="o"></param>
    /// <param name="value"></param>
    public float ComputeValue(Type_SkillFactor f, Type_Operator o, float value)
    {
        // This is fetched even for Plus and Minus, which ignore it.
        int factorValue = GetFactorValue(f);
        float ret = 0;
        // For example, Multiple with factor 100 and value 2 gives 200, and PerMinus with factor
        // 100 and value 25 gives -25. An unlisted operator yields 0.
        switch (o)
        {
            case Type_Operator.Plus:
                ret = value;
                break;
            case Type_Operator.Minus:
                ret = -value;
                break;
            case Type_Operator.Multiple:
                ret = factorValue * value;
                break;
            case Type_Operator.Percent:
                ret = factorValue * (value / 100.0f);
                break;
            // Percent and PerPlus give the same result.
            case Type_Operator.PerPlus:
                ret = factorValue * (value / 100.0f);
                break;
            case Type_Operator.PerMinus:
                ret = -factorValue * (value / 100.0f);
                break;
        }

        return ret;
    }
    /// <summary>
    /// Returns the current amount a factor refers to. The attack group uses the player's skill base
    /// damage, or 0 without a PlayerActor. Unlisted factors such as Stun or Slow give 0, so a
    /// scaled operator on them yields 0.
    /// </summary>
    int GetFactorValue(Type_SkillFactor f)
    {
        switch (f)
        {
            case Type_SkillFactor.Gold:
                return Global.Result.GetCurrentGold();
            case Type_SkillFactor.Attack://基础值
            case Type_SkillFactor.EveryAttack://攻击技能
            case Type_SkillFactor.AcrossBomb:
            case Type_SkillFactor.DoorBomb:
            case Type_SkillFactor.AlloutAttack:
            case Type_SkillFactor.RapidAttack:
            case Type_SkillFactor.RangeAttack:
                PlayerActor actor = GetComponent<PlayerActor>();
                if (null != actor)
                {
                    return actor.GetSkillBaseDamage();
                }
                break;
            case Type_SkillFactor.Hp:
                return Global.AttributeInfo.HP;
            case Type_SkillFactor.Score:
                return Global.Result.GetCurrentScore();

        }
        return 0;
    }
}
