using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The player's running debuff skills (PlayerSkill), kept as PlayerBuff keeps buffs: each holds its
/// value for the skill's Skill_ContinueTime (ms), counted down by Update.
/// </summary>
public class PlayerDebuff
{
	class Debuff
	{
		public DBC_Attribute_Skill Skill;
		public float Value;
		public float Remain_Time;		// ms
	}

	List<Debuff> Debuff_List = new List<Debuff>();

	public void Init()
	{
		Debuff_List.Clear();
	}

	public void Update()
	{
		float ms = Time.deltaTime * 1000.0f;
		for (int i = Debuff_List.Count - 1; i >= 0; --i)
		{
			Debuff_List[i].Remain_Time -= ms;
			if (Debuff_List[i].Remain_Time <= 0)
				Debuff_List.RemoveAt(i);
		}
	}

	public void AddDebuff(DBC_Attribute_Skill skill, float value)
	{
		if (null == skill)
			return;
		Debuff debuff = Debuff_List.Find(d => d.Skill.ID == skill.ID);
		if (null == debuff)
		{
			debuff = new Debuff();
			debuff.Skill = skill;
			Debuff_List.Add(debuff);
		}
		debuff.Value = value;
		debuff.Remain_Time = skill.Skill_ContinueTime;
	}
}
